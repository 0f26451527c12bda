using System;
using ProtoBuf;

namespace Manager.Model
{
    /// <summary>
    /// Tags follow BankAccount, which has the same fields.
    /// </summary>
    [ProtoContract]
    public sealed class CashAccount : Object
    {
        [ProtoMember(1)]
        public string Name;

        [ProtoMember(3)]
        public Guid? Currency;

        [ProtoMember(5)]
        public bool HasStartingBalance;

        [ProtoMember(6)]
        public decimal StartingBalance;

        [ProtoMember(12)]
        public Guid? ControlAccount;
    }
}
