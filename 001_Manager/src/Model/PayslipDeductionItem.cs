/*
 * Serializable payslip deduction definition holding a name, a description and an optional account
 * key, displayed by its name.
 */
using System;
using ProtoBuf;

namespace Manager.Model {
    [ProtoContract (SkipConstructor = true)]
    public sealed class PayslipDeductionItem : Object {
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
