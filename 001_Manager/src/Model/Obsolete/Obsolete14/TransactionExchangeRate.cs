/*
 * Protobuf-net contract holding two Guid values and a decimal rate under tags 1, 2 and 3.
 */
namespace Manager.Model.Obsolete.Obsolete14
{
    using System;

    using ProtoBuf;

    [ProtoContract]
    public sealed class TransactionExchangeRate : Model.Object
    {
        [ProtoMember(1)]
        public Guid Transaction;
        [ProtoMember(2)]
        public Guid Account;
        [ProtoMember(3)]
        public decimal ExchangeRate;
    }
}
