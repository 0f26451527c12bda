/*
 * Stores a payer's name and an opening balance with its type for serialization; ToString shows the
 * name.
 */
using System;
using Manager.Model.Enums;
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class ExpenseClaimsPayer : Object
	{
		[ProtoMember(1)] public string Name;
		[ProtoMember(4)] public decimal OpeningBalance;
		[ProtoMember(5)] public StartingBalanceType OpeningBalanceType;

		public override string ToString()
		{
			return Name;
		}
	}
}
