/*
 * Two discount kinds: 0 is Percentage, which is the default, and 1 is ExactAmount.
 */
namespace Manager.Model.Enums
{
    public enum DiscountType
    {
        Percentage = 0,
        ExactAmount = 1
    }
}
