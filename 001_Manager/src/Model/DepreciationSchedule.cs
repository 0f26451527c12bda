/*
 * Serializes a From–To date range with a description, and ToString returns that description as the
 * display text.
 */
using System;
using ProtoBuf;
using Manager.Model.Attributes;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class DepreciationSchedule : Object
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
