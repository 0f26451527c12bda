/*
 * Protobuf-net contract for a receipt: a debit account, date, notes, payer, reference and an array
 * of ReceiptLine entries. DeepClone copies the receipt and its lines.
 */
namespace Manager.Model.Obsolete
{
    using System;
    using System.Linq;

    using ProtoBuf;

    [ProtoContract]
    internal sealed class Receipt : Model.Object
    {
        [ProtoMember(3)]
        public string DebitAccount;
        [ProtoMember(4)]
        public System.DateTime? Date;
        [ProtoMember(5)]
        public string Notes;
        [ProtoMember(6)]
        public ReceiptLine[] Lines;
        [ProtoMember(7)]
        public string From;
        [ProtoMember(8)]
        public string Reference;

        public Receipt DeepClone()
        {
            // MemberwiseClone gives a shallow copy whose Lines still points at the source's array.
            Receipt invoice = (Receipt)this.MemberwiseClone();
            // Replacing Lines with cloned entries keeps edits to the copy out of the original; a
            // null Lines throws ArgumentNullException.
            invoice.Lines = this.Lines.Select(x => x.DeepClone()).ToArray();
            return invoice;
        }
    }
}
