/*
 * Two rate kinds, 0 and 1; SingleRate is the default.
 */
namespace Manager.Model.Enums
{
    public enum TaxRateType
    {
        SingleRate = 0,
        MultiRate = 1
    }
}
