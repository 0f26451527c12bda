/*
 * Protobuf-serialized record holding a single integer Version number.
 */
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class Schema : Object
    {
        [ProtoMember(1)]
        public int Version;
    }
}
