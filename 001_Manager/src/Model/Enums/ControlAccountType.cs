namespace Manager.Model.Enums
{
    /// <summary>
    /// The kind of subsidiary records a control account gathers. Stored as an integer, so existing
    /// values must not be renumbered.
    /// </summary>
    public enum ControlAccountType
    {
        BankAccounts = 0,
        CashAccounts = 1,
        Customers = 2,
        Suppliers = 3,
        Employees = 4,
        SpecialAccounts = 5,
        FixedAssets = 6,
        IntangibleAssets = 7,
        InventoryItems = 8
    }
}
