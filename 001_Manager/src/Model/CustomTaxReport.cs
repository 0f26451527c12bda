/*
 * Serializable settings for a custom tax report: the Guid of its report type, a From–To date
 * range, the accounting basis, and a description that also serves as its display text.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class CustomTaxReport : Object
    {
        [ProtoMember(1)]
        public Guid Type;
        [ProtoMember(2)]
        public DateTime From;
        [ProtoMember(3)]
        public DateTime To;
        [ProtoMember(4)]
        public Enums.AccountingBasis AccountingBasis;
        [ProtoMember(5)]
        public String Description;

        public override string ToString()
        {
            return Description;
        }
    }
}
