/*
 * Protobuf-net contract with one Enabled flag and four card-brand flags, each under tags 1 to 5.
 */
namespace Manager.Model.Obsolete.Obsolete31
{
    using System;

    using ProtoBuf;

    [ProtoContract]
    public sealed class PaymentAdviceCutaway : Model.Object
    {
        [ProtoMember(1)]
        public bool Enabled;
        [ProtoMember(2)]
        public bool Visa;
        [ProtoMember(3)]
        public bool Mastercard;
        [ProtoMember(4)]
        public bool AmericanExpress;
        [ProtoMember(5)]
        public bool Diners;
    }
}
