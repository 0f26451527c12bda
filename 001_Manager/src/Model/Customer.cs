/*
 * A protobuf-serialized customer record that holds contact, balance, currency, credit and
 * custom-field data. NameWithCode builds a display label from Code and Name. GetControlAccount
 * picks the receivable account and uses the stored ControlAccount only when the supplied keys
 * contain it.
 */
using Manager.Model.Enums;
using System;
using System.Collections.Generic;

namespace Manager.Model
{
	[ProtoBuf.ProtoContract]
	public sealed class Customer : Object
	{
		[ProtoBuf.ProtoMember(1)]
		public string Name;

		[ProtoBuf.ProtoMember(2)]
		public string BillingAddress;

		[ProtoBuf.ProtoMember(3)]
		public string Email;

		[ProtoBuf.ProtoMember(4)]
		public string Telephone;

		[ProtoBuf.ProtoMember(5)]
		public string Fax;

		[ProtoBuf.ProtoMember(6)]
		public string Mobile;

		[ProtoBuf.ProtoMember(7)]
		public string Notes;

		[ProtoBuf.ProtoMember(8)]
		public string Obsolete_SouthAfrica_VAT_Number;

		[ProtoBuf.ProtoMember(9)]
		public string Obsolete_Philippines_TIN_Number;

		[ProtoBuf.ProtoMember(10)]
		public string BusinessIdentifier;

		[ProtoBuf.ProtoMember(11)]
		public decimal StartingBalance;

		[ProtoBuf.ProtoMember(12)]
		public Dictionary<Guid, string> CustomFields;

		[ProtoBuf.ProtoMember(13)]
		public string Code;

		[ProtoBuf.ProtoMember(14)]
		public Guid? Currency;

		[ProtoBuf.ProtoMember(15)]
		public bool Inactive;

		[ProtoBuf.ProtoMember(16)]
		public decimal? CreditLimit;

		[ProtoBuf.ProtoMember(17)]
		public bool HasStartingBalance;

		[ProtoBuf.ProtoMember(18)]
		public StartingBalanceType StartingBalanceType;

		[ProtoBuf.ProtoMember(19)]
		public Guid? ControlAccount;

		public string NameWithCode
		{
			get
			{
				// A code that is only whitespace counts as absent: Code "C01" with Name "Acme"
				// gives "C01 - Acme", and Code " " gives "Acme".
				if (!string.IsNullOrWhiteSpace(Code))
					return Code + " - " + this.Name;
				return this.Name;
			}
		}

		public override string ToString()
		{
			return this.Name;
		}

		/// <summary>
		/// keys is read only when ControlAccount has a value. An unset account, or one that keys
		/// does not contain, falls back to ChartOfAccounts.AccountsReceivable.
		/// </summary>
		public Guid GetControlAccount(HashSet<Guid> keys)
		{
			if (ControlAccount.HasValue && keys.Contains(this.ControlAccount.Value))
				return this.ControlAccount.Value;

			return ChartOfAccounts.AccountsReceivable;
		}
	}
}
