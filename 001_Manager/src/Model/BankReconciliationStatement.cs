using ProtoBuf;
using System;

namespace Manager.Model
{
    /// <summary>
    /// Stored statement settings: a date and an optional bank account.
    /// </summary>
    [ProtoContract]
    public sealed class BankReconciliationStatement : Object
    {
        [ProtoMember(1)]
        public DateTime Date;
        
        [ProtoMember(2)]
        public Guid? BankAccount;

        public override string ToString()
        {
            return Date.ToShortDateString();
        }
    }
}
