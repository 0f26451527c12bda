/*
 * Protobuf-serialized record for a capital accounts summary: a start date, an optional end date,
 * title, description and footer texts, and a rounding choice; ToString shows the Title.
 */
using System;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class CapitalAccountsSummary : Object
    {
        [ProtoMember(1)]
        public DateTime From;
        [ProtoMember(2)]
        public DateTime? To;
        [ProtoMember(3)]
        public string Title;
        [ProtoMember(4)]
        public string Description;
        [ProtoMember(5)]
        public string Footer;
        [ProtoMember(6)]
        public Enums.Rounding Rounding;

        public override string ToString() => Title;
    }
}
