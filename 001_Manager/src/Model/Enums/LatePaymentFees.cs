/*
 * Two late fee choices; 0 is DoNotCharge, which is also the default.
 */
namespace Manager.Model.Enums
{
    public enum LatePaymentFees
    {
        DoNotCharge = 0,
        ChargeMonthly = 1
    }
}
