/*
 * Withholding is given either as Rate, 0 and the default, or as Amount, 1.
 */
namespace Manager.Model.Enums
{
    public enum WithholdingTaxType
    {
        Rate = 0,
        Amount = 1
    }
}
