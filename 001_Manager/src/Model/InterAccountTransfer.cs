using System;
using Manager.Query;
using ProtoBuf;

namespace Manager.Model
{
    /// <summary>
    /// Moves CreditAmount out of CreditAccount and DebitAmount into DebitAccount, each in its own
    /// account's currency. Each side has its own clear status and date.
    /// </summary>
    [ProtoContract]
    public sealed class InterAccountTransfer : Object, ITransaction
    {
        [ProtoMember(1)]
        public DateTime Date;

        [ProtoMember(2)]
        public string Reference;

        [ProtoMember(3)]
        public string Description;

        [ProtoMember(4)]
        public Guid? CreditAccount;

        [ProtoMember(5)]
        public decimal CreditAmount;

        [ProtoMember(6)]
        public Enums.BankClearStatus CreditClearStatus;

        [ProtoMember(7)]
        public DateTime? CreditClearDate;

        [ProtoMember(8)]
        public Guid? DebitAccount;

        [ProtoMember(9)]
        public decimal DebitAmount;

        [ProtoMember(10)]
        public Enums.BankClearStatus DebitClearStatus;

        [ProtoMember(11)]
        public DateTime? DebitClearDate;

        Transaction[] ITransaction.GetTransactions(GeneralLedgerContext.Context context)
        {
            return new[]
            {
                Post(context, CreditAccount, CreditAmount * -1),
                Post(context, DebitAccount, DebitAmount),
            };
        }

        /// <summary>
        /// One side of the transfer, in the currency of its bank or cash account. An unset account
        /// posts to Suspense.
        /// </summary>
        Transaction Post(GeneralLedgerContext.Context context, Guid? account, decimal amount)
        {
            Guid? currency = null;
            if (account.HasValue && context.BankAccounts.ContainsKey(account.Value))
                currency = context.BankAccounts[account.Value].Currency;
            if (account.HasValue && context.CashAccounts.ContainsKey(account.Value))
                currency = context.CashAccounts[account.Value].Currency;

            return new Transaction
            {
                Account = account ?? ChartOfAccounts.Suspense,
                Date = Date,
                Description = Description,
                Reference = Reference,
                Key = Key,
                Type = TransactionType.Transfer,
                TransactionAmount = context.Round(amount, currency),
                TransactionCurrency = currency,
                IsCashTransaction = true,
            };
        }
    }
}
