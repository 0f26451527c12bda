/*
 * Serializable record holding a start date, an optional end date and a description, which is also
 * what ToString returns.
 */
using System;
using ProtoBuf;

namespace Manager.Model {
    [ProtoContract (SkipConstructor = true)]
    public sealed class PayslipDeductionsSummary : Object {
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
