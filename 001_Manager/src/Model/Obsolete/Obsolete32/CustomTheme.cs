/*
 * Protobuf-serialized named theme whose Definition is kept as plain text; ToString returns the
 * name for display.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete32
{
    [ProtoContract]
    public sealed class CustomTheme : Object
    {
        [ProtoMember (1)]
        public string Name;
        [ProtoMember (2)]
        public string Definition;

        public override string ToString()
        {
            return this.Name;
        }
    }
}
