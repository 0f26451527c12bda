/*
 * Four rate choices numbered 0 to 3; None comes last, so it is not the zero default.
 */
namespace Manager.Model.Enums
{
    public enum TaxRate
    {
        ZeroRate = 0,
        TotalRate = 1,
        CustomRate = 2,
        None = 3
    }
}
