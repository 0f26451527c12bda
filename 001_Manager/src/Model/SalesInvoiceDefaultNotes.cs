/*
 * Protobuf-serialized wrapper holding a single string in its Value field.
 */
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class SalesInvoiceDefaultNotes : Object
    {
        [ProtoMember(1)]
        public string Value;
    }
}
