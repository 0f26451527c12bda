/*
 * Protobuf-serialized cash summary settings: a description, title, footer, an account-codes flag
 * and a list of date periods.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class CashSummary : Object
	{
		/// <summary>
		/// Tags in Period are numbered within Period and are separate from the tags of CashSummary.
		/// </summary>
		[ProtoContract]
		public sealed class Period
		{
			[ProtoMember(2)]
			public DateTime From;

			[ProtoMember(3)]
			public DateTime To;
		}

		[ProtoMember(1)]
		public string Description;

		[ProtoMember(2)]
		public CashSummary.Period[] Periods;

		[ProtoMember(3)]
		public string Footer;

		[ProtoMember(4)]
		public bool AccountCodes;

		[ProtoMember(5)]
		public string Title;

		public override string ToString()
		{
			return Description;
		}
	}
}
