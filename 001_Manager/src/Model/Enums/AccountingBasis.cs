/*
 * Two accounting bases; the zero member, and so the default, is Accrual.
 */
namespace Manager.Model.Enums
{
    public enum AccountingBasis
    {
        Accrual = 0,
        Cash = 1
    }
}
