/*
 * Protobuf-serialized wrapper holding a single boolean in its Value field.
 */
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class SalesInvoiceAmountsTaxInclusiveDefault : Object
    {
        [ProtoMember(1)]
        public bool Value;
    }
}
