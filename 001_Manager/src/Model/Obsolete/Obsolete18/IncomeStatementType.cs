/*
 * Two income statement types; SingleStep is 0 and MultiStep is 1.
 */
namespace Manager.Model.Obsolete.Obsolete18
{
    public enum IncomeStatementType
    {
        SingleStep = 0,
        MultiStep = 1
    }
}
