/*
 * Two cash account kinds; the zero member, and so the default, is CashAtBank.
 */
namespace Manager.Model.Enums
{
    public enum CashAccountType
    {
        CashAtBank = 0,
        CashOnHand = 1
    }
}
