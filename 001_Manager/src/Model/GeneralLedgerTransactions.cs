/*
 * Stores a required From–To date range with a description, which ToString returns.
 */
using System;
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class GeneralLedgerTransactions : Object
	{
		[ProtoMember(1)] public DateTime From;
		[ProtoMember(2)] public DateTime To;
		[ProtoMember(3)] public string Description;

		public override string ToString()
		{
			return Description;
		}
	}
}
