/*
 * Protobuf-serialized named view template whose markup is kept as a string; ToString returns the
 * name for display.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete32
{
    [ProtoContract]
    public sealed class ViewTemplate : Object
    {
        [ProtoMember (1)]
        public string Name;
        [ProtoMember (2)]
        public string Markup;

        public override string ToString()
        {
            return this.Name;
        }
    }
}
