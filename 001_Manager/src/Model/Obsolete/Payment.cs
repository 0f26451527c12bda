/*
 * Protobuf-net contract for a payment: an account, date, notes, payee, reference and an array of
 * PaymentLine entries. DeepClone copies the payment together with its line array.
 */
namespace Manager.Model.Obsolete
{
    using System;
    using System.Linq;

    using ProtoBuf;

    [ProtoContract]
    internal sealed class Payment : Model.Object
    {
        [ProtoMember(3)]
        public string CreditAccount;
        [ProtoMember(4)]
        public System.DateTime? Date;
        [ProtoMember(5)]
        public string Notes;
        [ProtoMember(6)]
        public PaymentLine[] Lines;
        [ProtoMember(7)]
        public string To;
        [ProtoMember(8)]
        public string Reference;

        public Payment DeepClone()
        {
            // MemberwiseClone copies each field shallowly, so the clone shares the original's
            // strings and Lines array until the next line replaces it.
            Payment invoice = (Payment)this.MemberwiseClone();
            // Builds a new array from each line's own DeepClone, so changing the clone's lines
            // leaves the original alone; a null Lines makes Select throw ArgumentNullException.
            invoice.Lines = this.Lines.Select(x => x.DeepClone()).ToArray();
            return invoice;
        }
    }
}
