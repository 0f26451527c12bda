using System;
using ProtoBuf;

namespace Manager.Model
{
    /// <summary>
    /// One line of a document. Amount is the unit price, or the whole amount when Qty is null.
    /// Tag numbers are the stored identity of each field, so they must never be renumbered.
    /// </summary>
    [ProtoContract]
    public sealed class TransactionLine
    {
        [ProtoMember(1)]
        public Guid? Account;

        [ProtoMember(2)]
        public Guid? Item;

        [ProtoMember(3)]
        public string Description;

        [ProtoMember(4)]
        public decimal? Qty;

        [ProtoMember(5)]
        public decimal Amount;

        [ProtoMember(6)]
        public Guid? TaxCode;

        [ProtoMember(7)]
        public decimal? Discount;

        [ProtoMember(8)]
        public decimal? DiscountAmount;

        [ProtoMember(9)]
        public Guid? TrackingCode;

        [ProtoMember(10)]
        public Guid? MemberAccount;

        [ProtoMember(11)]
        public Guid? Disbursement;

        [ProtoMember(12)]
        public Guid? BillableExpenseCustomer;

        [ProtoMember(13)]
        public Guid? Invoice;

        [ProtoMember(14)]
        public decimal? ProposedAccountAmount;

        [ProtoMember(15)]
        public decimal? Debit;

        [ProtoMember(16)]
        public decimal? Credit;

        /// <summary>
        /// True when any key the line refers to is the given key.
        /// </summary>
        public bool Contains(Guid key)
        {
            return Account == key || Item == key || TaxCode == key || TrackingCode == key || MemberAccount == key
                || Disbursement == key || BillableExpenseCustomer == key || Invoice == key;
        }
    }
}
