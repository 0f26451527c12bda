/*
 * Serializable bank or cash account record: a name, a currency key, a credit limit, an optional
 * starting balance, custom field values keyed by Guid, an inactive flag and the key of its control
 * account. Several retired members are kept under their old protobuf tags.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class BankAccount : Object
    {
        [ProtoMember(1)]
        public String Name;

        [ProtoMember(3)]
        public Guid? Currency;

        [ProtoMember(4)]
        public decimal? CreditLimit;
        
        [ProtoMember(5)]
        public bool HasStartingBalance;
        
        [ProtoMember(6)]
        public decimal StartingBalance;

        [ProtoMember(9)]
        public Dictionary<Guid, String> CustomFields;

        [ProtoMember(10)]
        public Boolean Inactive = false;

        [ProtoMember(12)]
        public System.Guid? ControlAccount;

        [ProtoMember(13)]
        public String Code;

        /// <summary>
        /// These retired members keep tags 7, 8, 11, 2 and 14. If a new field took one of those
        /// numbers, stored values of the old member would load into it.
        /// </summary>
        [ProtoMember(7)]
        public String Obsolete_AccountNumber;

        [ProtoMember(8)]
        public String Obsolete_FinancialInsitution;

        [ProtoMember(11)]
        public Enums.ControlAccountType Obsolete_ControlAccountType;

        [ProtoMember(2)]
        public Enums.CashAccountType Obsolete_Type;

        [ProtoMember(14)]
        public Boolean Obsolete_IsBankAccount;

        /// <summary>
        /// A reference is reported only through ControlAccount; a null ControlAccount never equals
        /// a key.
        /// </summary>
        public override bool Contains(Guid key)
        {
            if (ControlAccount == key)
                return true;

            return false;
        }

        public override string ToString()
        {
            // Concatenation treats a null Code as empty, so Trim removes the leading space and
            // only Name is shown.
            return (Code + " " + Name).Trim();
        }
    }
}
