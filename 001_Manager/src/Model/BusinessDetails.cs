/*
 * A protobuf-serialized record of business details whose ToString returns the business name.
 */
using System;

namespace Manager.Model
{
	[ProtoBuf.ProtoContract]
	public sealed class BusinessDetails : Object
	{
		[ProtoBuf.ProtoMember(1)]
		public string BusinessName;

		[ProtoBuf.ProtoMember(2)]
		public string BusinessContactInformation;

		[ProtoBuf.ProtoMember(3)]
		public string BusinessIdentifier;

		/// <summary>
		/// This field stays mapped to tag 4, because giving that tag to another field would misread
		/// stored data.
		/// </summary>
		[ProtoBuf.ProtoMember(4)]
		public Guid? Obsolete_Currency;

		public override string ToString()
		{
			return BusinessName;
		}
	}
}
