/*
 * A protobuf-serialized capital account that holds a name and its starting balance settings, and
 * ToString returns the Name.
 */
using Manager.Model.Enums;
using ProtoBuf;
using System;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class CapitalAccount : Object
	{
		[ProtoMember(1)]
		public string Name;

		/// <summary>
		/// The Obsolete_ fields keep tags 2 and 4 so older serialized data still maps, and new
		/// members need tag numbers not yet used.
		/// </summary>
		[ProtoMember(2)]
		public bool Obsolete_HasOpeningBalance;

		[ProtoMember(3)]
		public decimal StartingBalance;

		[ProtoMember(4)]
		public DateTime Obsolete_OpeningBalanceDate;

		[ProtoMember(5)]
		public StartingBalanceType StartingBalanceType;

		[ProtoMember(6)]
		public bool HasStartingBalance;

		public override string ToString()
		{
			return Name;
		}
	}
}
