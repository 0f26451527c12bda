/*
 * Serializable payslip earnings definition with a name, a description and an optional account key;
 * its name is its display text.
 */
using System;
using ProtoBuf;

namespace Manager.Model {
    [ProtoContract (SkipConstructor = true)]
    public sealed class PayslipEarningsItem : Object {
        [ProtoMember (1)]
        public string Name;

        [ProtoMember (2)]
        public string Description;

        [ProtoMember (3)]
        public Guid? Account;

        public override string ToString ()
        {
            return Name;
        }
    }
}
