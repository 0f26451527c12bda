/*
 * Protobuf-serialized record holding only a domain name, under member number 1.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete32
{
    [ProtoContract]
    public sealed class CustomDomain : Object
    {
        [ProtoMember (1)]
        public string Name;
    }
}
