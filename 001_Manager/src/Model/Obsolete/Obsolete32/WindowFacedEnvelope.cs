/*
 * Protobuf-serialized pair of optional integer paddings for the customer address, one horizontal
 * and one vertical; null means no value was stored.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete32
{
    [ProtoContract]
    public sealed class WindowFacedEnvelope : Object
    {
        [ProtoMember (1)]
        public int? CustomerAddressHorizontalPadding;
        [ProtoMember (2)]
        public int? CustomerAddressVerticalPadding;
    }
}
