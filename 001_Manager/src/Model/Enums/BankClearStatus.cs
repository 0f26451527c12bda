/*
 * NotCleared is an alias of Pending, so both names share the value 0.
 */
namespace Manager.Model.Enums
{
    public enum BankClearStatus
    {
        Pending = 0,
        Cleared = 1,
        NotCleared = Pending,
        Unknown = 2
    }
}
