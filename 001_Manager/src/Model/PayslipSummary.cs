/*
 * Serializable dated range with an optional end and a description; ToString returns the
 * description, which may be null.
 */
using System;
using ProtoBuf;

namespace Manager.Model {
    [ProtoContract (SkipConstructor = true)]
    public sealed class PayslipSummary : Object {
        [ProtoMember (1)]
        public DateTime From;

        [ProtoMember (2)]
        public DateTime? To;

        [ProtoMember (3)]
        public string Description;

        public override string ToString ()
        {
            return Description;
        }
    }
}
