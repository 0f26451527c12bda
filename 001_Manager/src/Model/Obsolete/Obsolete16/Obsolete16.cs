/*
 * Declares two protobuf-net records of bank transactions with a date, an optional bank account
 * Guid, a description, transaction lines and a reference. Both use the same tags 1 to 5 for the
 * same fields. UnclearedPayment adds Payee at tag 6.
 */
using System;

namespace Manager.Model.Obsolete.Obsolete16
{
    [ProtoBuf.ProtoContract()]
    public sealed class UnclearedReceipt : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public DateTime Date;

        /// <summary>
        /// Nullable, so a record can exist without any bank account Guid.
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public Guid? BankAccount;

        [ProtoBuf.ProtoMember(3)]
        public string Description;

        [ProtoBuf.ProtoMember(4)]
        public TransactionLine[] Lines;

        [ProtoBuf.ProtoMember(5)]
        public string Reference;
    }

    [ProtoBuf.ProtoContract()]
    public sealed class UnclearedPayment : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public DateTime Date;

        [ProtoBuf.ProtoMember(2)]
        public Guid? BankAccount;

        [ProtoBuf.ProtoMember(3)]
        public string Description;

        [ProtoBuf.ProtoMember(4)]
        public TransactionLine[] Lines;

        [ProtoBuf.ProtoMember(5)]
        public string Reference;

        [ProtoBuf.ProtoMember(6)]
        public string Payee;
    }
}
