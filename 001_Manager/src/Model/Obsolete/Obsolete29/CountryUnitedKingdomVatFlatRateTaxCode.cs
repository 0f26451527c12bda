/*
 * Declares a protobuf-net record with a name and two decimal rates. It uses its name as its string
 * form.
 */
using Manager.Model.Enums;
using System;

namespace Manager.Model.Obsolete.Obsolete29
{
    [ProtoBuf.ProtoContract()]
    public sealed class CountryUnitedKingdomVatFlatRateTaxCode : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public string Name;

        [ProtoBuf.ProtoMember(2)]
        public decimal VatRate;

        [ProtoBuf.ProtoMember(3)]
        public decimal FlatRate;

        public override string ToString()
        {
            // Returns Name as it stands, so this gives null when no name is set.
            return this.Name;
        }
    }
}
