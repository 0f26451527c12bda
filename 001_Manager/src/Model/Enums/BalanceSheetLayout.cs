/*
 * Two balance sheet layouts fixed at 0 and 1; AssetsLiabilitiesEqualsEquity is the default.
 */
namespace Manager.Model.Enums
{
    public enum BalanceSheetLayout
    {
        AssetsLiabilitiesEqualsEquity = 0,
        AssetsEqualsLiabilitiesEquity = 1
    }
}
