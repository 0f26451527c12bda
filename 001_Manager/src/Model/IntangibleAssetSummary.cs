/*
 * Serializable settings for an intangible asset summary: a From–To date range and a description,
 * which is also its display text.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class IntangibleAssetSummary : Object
    {
        [ProtoMember(1)]
        public DateTime From;
        [ProtoMember(2)]
        public DateTime To;

        [ProtoMember(3)]
        public String Description;

        public override string ToString()
        {
            return Description;
        }
    }
}
