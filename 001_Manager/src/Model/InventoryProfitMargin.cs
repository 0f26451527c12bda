/*
 * Stores a From–To date range and a description for serialization; ToString returns the
 * description.
 */
using System;
using ProtoBuf;
using Manager.Model.Attributes;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class InventoryProfitMargin : Object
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
