/*
 * Serializable print template that pairs a template string with a name.
 */
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class PrintTemplate : Object
    {
        [ProtoMember(1)]
        public string Template;

        [ProtoMember(2)]
        public string Name;
    }
}
