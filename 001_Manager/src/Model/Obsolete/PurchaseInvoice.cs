/*
 * Protobuf-net contract for a purchase invoice: issue and due dates, a reference, a supplier,
 * notes, a control account and an array of PurchaseInvoiceLine entries. DeepClone returns a copy
 * whose line array is independent of the original's.
 */
namespace Manager.Model.Obsolete
{
    using System;
    using System.Linq;
    using ProtoBuf;

    [ProtoContract]
    internal sealed class PurchaseInvoice : Model.Object
    {
        [ProtoMember(3)]
        public System.DateTime? IssueDate;
        [ProtoMember(4)]
        public string Reference;
        [ProtoMember(5)]
        public string From;
        [ProtoMember(6)]
        public PurchaseInvoiceLine[] Lines;
        [ProtoMember(7)]
        public System.DateTime? DueDate;
        [ProtoMember(8)]
        public string Notes;
        [ProtoMember(9)]
        public string ControlAccount;

        public PurchaseInvoice DeepClone()
        {
            // This shallow copy shares every field with the source; strings and nullable dates are
            // immutable, so only the Lines array needs replacing.
            PurchaseInvoice invoice = (PurchaseInvoice)this.MemberwiseClone();
            // Each line is cloned through its own DeepClone into a fresh array. If Lines is null,
            // Select throws ArgumentNullException instead of returning a copy.
            invoice.Lines = this.Lines.Select(x => x.DeepClone()).ToArray();
            return invoice;
        }
    }
}
