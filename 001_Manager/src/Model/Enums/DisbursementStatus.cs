/*
 * Has the same three members and values as BillableTimeStatus, starting at Uninvoiced.
 */
namespace Manager.Model.Enums
{
    public enum DisbursementStatus
    {
        Uninvoiced = 0,
        Invoiced = 1,
        WrittenOff = 2
    }
}
