using System;
using ProtoBuf;

namespace Manager.Model
{
    /// <summary>
    /// Moves CreditAmount out of CreditAccount and DebitAmount into DebitAccount, each in its own
    /// account's currency. Each side has its own clear status and date.
    /// </summary>
    [ProtoContract]
    public sealed class InterAccountTransfer : Object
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
    }
}
