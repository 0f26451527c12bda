/*
 * Serializable definition of a payslip contribution: a name, a description, and optional expense
 * and liability account keys, shown by its name.
 */
using System;
using ProtoBuf;

namespace Manager.Model {
    [ProtoContract (SkipConstructor = true)]
    public sealed class PayslipContributionItem : Object {
        [ProtoMember (1)]
        public string Name;

        [ProtoMember (2)]
        public string Description;

        [ProtoMember (3)]
        public Guid? ExpenseAccount;

        [ProtoMember (4)]
        public Guid? LiabilityAccount;

        public override string ToString ()
        {
            return Name;
        }
    }
}
