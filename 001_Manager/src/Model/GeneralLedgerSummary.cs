/*
 * Stores a From date, an optional To date, a description and an account-codes flag for
 * serialization; ToString shows the description.
 */
using System;
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class GeneralLedgerSummary : Object
	{
		[ProtoMember(2)] public DateTime From;
		[ProtoMember(3)] public DateTime? To;
		[ProtoMember(4)] public string Description;
		[ProtoMember(6)] public bool AccountCodes;

		public override string ToString()
		{
			return Description;
		}
	}
}
