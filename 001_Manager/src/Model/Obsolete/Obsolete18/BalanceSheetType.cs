/*
 * Two balance sheet types, numbered 0 and 1, under the Obsolete18 namespace.
 */
namespace Manager.Model.Obsolete.Obsolete18
{
    public enum BalanceSheetType
    {
        Unclassified = 0,
        Classified = 1
    }
}
