using System;

namespace Manager.Model.Master
{
    /// <summary>
    /// Keys of the built-in capital subaccounts. A key is stored in ledger postings, so it must
    /// never change.
    /// </summary>
    public static class CapitalAccounts
    {
        public static Guid ExpenseClaims = new Guid("2a541c86-fbf6-47c4-9811-8e27234f2480");
    }
}
