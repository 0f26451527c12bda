/*
 * Protobuf-serialized options: optional start and end dates, an end-date type, an enabled flag, an
 * accounting basis and an account-codes flag. No member uses tag 2.
 */
using System;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class SummaryStartDate : Object
    {
        [ProtoMember(1)]
        public DateTime? StartDate;
        [ProtoMember(3)]
        public Enums.DateType EndDateType;
        [ProtoMember(4)]
        public DateTime? EndDate;
        [ProtoMember(5)]
        public bool Enabled;
        [ProtoMember(6)]
        public Enums.AccountingBasis AccountingBasis;
        [ProtoMember(7)]
        public bool AccountCodes;
    }
}
