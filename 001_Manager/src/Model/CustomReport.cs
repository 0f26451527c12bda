/*
 * Serializable saved report that pairs a title, used as its display text, with a query string.
 */
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class CustomReport : Object
    {
        [ProtoMember(1)]
        public string Title;

        [ProtoMember(2)]
        public string Query;

        public override string ToString()
        {
            return Title;
        }
    }
}
