/*
 * Declares three protobuf-net records with an identical layout: From, an optional To date, an
 * AccountingBasis and a Description. Their tags start at 2, so tag 1 has no member in any of them.
 * Because types and tags match, data written by one record decodes into the others.
 */
using Manager.Model.Enums;
using System;

namespace Manager.Model.Obsolete.Obsolete21
{
    [ProtoBuf.ProtoContract()]
    public sealed class CountryNetherlandsVatReturn : Object
    {
        [ProtoBuf.ProtoMember(2)]
        public DateTime From;

        /// <summary>
        /// Nullable, unlike From, so a record can have a start date without an end date.
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public DateTime? To;

        [ProtoBuf.ProtoMember(4)]
        public AccountingBasis AccountingBasis;

        [ProtoBuf.ProtoMember(5)]
        public string Description;
    }

    [ProtoBuf.ProtoContract()]
    public sealed class CountryAustraliaGstCalculationWorksheet : Object
    {
        [ProtoBuf.ProtoMember(2)]
        public DateTime From;

        [ProtoBuf.ProtoMember(3)]
        public DateTime? To;

        [ProtoBuf.ProtoMember(4)]
        public AccountingBasis AccountingBasis;

        [ProtoBuf.ProtoMember(5)]
        public string Description;
    }

    [ProtoBuf.ProtoContract()]
    public sealed class CountryUnitedKingdomVatReturn : Object
    {
        [ProtoBuf.ProtoMember(2)]
        public DateTime From;

        [ProtoBuf.ProtoMember(3)]
        public DateTime? To;

        [ProtoBuf.ProtoMember(4)]
        public AccountingBasis AccountingBasis;

        [ProtoBuf.ProtoMember(5)]
        public string Description;
    }
}
