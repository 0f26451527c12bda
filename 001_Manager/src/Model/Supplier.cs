using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class Supplier : Object
    {
        [ProtoMember(1)]
        public string Name;
        [ProtoMember(2)]
        public string Email;
        [ProtoMember(3)]
        public string Telephone;
        [ProtoMember(4)]
        public string Fax;
        [ProtoMember(5)]
        public string Mobile;
        [ProtoMember(6)]
        public string Notes;
        [ProtoMember(7)]
        public string Address;
        [ProtoMember(8)]
        public Decimal StartingBalance;
        [ProtoMember(9)]
        public Dictionary<Guid, string> CustomFields;
        [ProtoMember(10)]
        public string Code;
        [ProtoMember(11)]
        public Guid? Currency;
        [ProtoMember(12)]
        public bool Inactive;
        [ProtoMember(13)]
        public Decimal? CreditLimit;
        [ProtoMember(14)]
        public bool HasStartingBalance;
        [ProtoMember(15)]
        public Enums.StartingBalanceType StartingBalanceType;
        [ProtoMember(16)]
        public Guid? ControlAccount;

        /// <summary>
        /// Attempts to return the user-allocated control account, which must exist - if not, the generic account payable is used.
        /// </summary>
        /// <param name="keys">The list of all ids</param>
        /// <returns>The id of the control account</returns>
        public Guid GetControlAccount(HashSet<Guid> keys) { if (this.ControlAccount is not null && keys.Contains(this.ControlAccount.Value)) return this.ControlAccount.Value; else return ChartOfAccounts.AccountsPayable; }

        public override string ToString() => this.Name;
        /// <summary>
        /// Returns the name including the code, if the code is defined.
        /// </summary>
        public string NameWithCode => !string.IsNullOrWhiteSpace(this.Code) ? (this.Code + " - " + this.Name) : this.Name;
    }
}
