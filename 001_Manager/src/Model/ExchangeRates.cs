/*
 * Stores the exchange rates for one Date as a list of currency and rate pairs, displayed by the
 * date.
 */
using System;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ExchangeRates : Object
    {
        [ProtoContract]
        public sealed class ExchangeRate
        {
            [ProtoMember(1)]
            public Guid Currency;
            /// <summary>
            /// Rate is nullable, so a currency can appear in the list without a rate.
            /// </summary>
            [ProtoMember(2)]
            public decimal? Rate;
        }

        [ProtoMember(1)]
        public DateTime Date;
        [ProtoMember(2)]
        public ExchangeRate[] Rates;

        public override string ToString()
        {
            return Date.ToString();
        }
    }
}
