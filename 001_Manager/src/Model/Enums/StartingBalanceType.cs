/*
 * Two starting balance sides; Debit is 0, the default, and Credit is 1.
 */
namespace Manager.Model.Enums
{
    public enum StartingBalanceType
    {
        Debit = 0,
        Credit = 1
    }
}
