/*
 * Five internal protobuf contracts with no members. Two derive from Model.Object; the three line
 * types stand alone and each offer a DeepClone.
 */
namespace Manager.Model.Obsolete
{
    using System;

    using ProtoBuf;

    /// <summary>
    /// Retired kinds, kept so that stored rows of their ids still load.
    /// </summary>
    [ProtoContract]
    internal sealed class SalesInvoice : Model.Object
    {
    }

    [ProtoContract]
    internal sealed class JournalEntry : Model.Object
    {
    }

    /// <summary>
    /// Unlike the two kinds above, the line types do not derive from Model.Object.
    /// </summary>
    [ProtoContract]
    internal sealed class PaymentLine
    {
        /// <summary>
        /// MemberwiseClone makes a shallow copy, which is the whole object, since the class
        /// declares no fields.
        /// </summary>
        public PaymentLine DeepClone()
        {
            return (PaymentLine)this.MemberwiseClone();
        }
    }

    [ProtoContract]
    internal sealed class ReceiptLine
    {
        public ReceiptLine DeepClone()
        {
            return (ReceiptLine)this.MemberwiseClone();
        }
    }

    [ProtoContract]
    internal sealed class PurchaseInvoiceLine
    {
        public PurchaseInvoiceLine DeepClone()
        {
            return (PurchaseInvoiceLine)this.MemberwiseClone();
        }
    }
}
