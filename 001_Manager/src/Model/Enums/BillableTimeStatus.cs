/*
 * Three billing states numbered 0 to 2; a new value starts as Uninvoiced.
 */
namespace Manager.Model.Enums
{
    public enum BillableTimeStatus
    {
        Uninvoiced = 0,
        Invoiced = 1,
        WrittenOff = 2
    }
}
