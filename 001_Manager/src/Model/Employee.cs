/*
 * Stores an employee's contact details, currency, custom fields, active flag and optional starting
 * balance for serialization; ToString shows the name.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Manager.Model.Attributes;
using Manager.Model.Enums;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class Employee : Object
	{
		[ProtoMember(1)] public string Name;
		[ProtoMember(2)] public string Address;
		[ProtoMember(3)] public string Email;
		[ProtoMember(4)] public string Telephone;
		[ProtoMember(5)] public string Mobile;
		[ProtoMember(6)] public string Notes;
		[ProtoMember(7)] public Guid? Currency;
		[ProtoMember(8)] public Dictionary<Guid, string> CustomFields;
		[ProtoMember(9)] public bool Inactive;
		/// <summary>
		/// StartingBalance is a non-nullable decimal, so it holds 0 when no balance is given;
		/// HasStartingBalance is kept as a separate flag beside it, and StartingBalanceType holds
		/// its kind.
		/// </summary>
		[ProtoMember(10)] public decimal StartingBalance;
		[ProtoMember(11)] public bool HasStartingBalance;
		[ProtoMember(12)] public StartingBalanceType StartingBalanceType;

		public override string ToString()
		{
			return Name;
		}
	}
}
