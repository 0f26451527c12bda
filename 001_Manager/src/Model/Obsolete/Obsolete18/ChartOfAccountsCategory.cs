/*
 * The categories start at 1, so a default value of 0 matches no named member.
 */
namespace Manager.Model.Obsolete.Obsolete18
{
    public enum ChartOfAccountsCategory
    {
        Income = 1,
        Expenses = 2,
        Assets = 3,
        Liabilities = 4,
        Equity = 5
    }
}
