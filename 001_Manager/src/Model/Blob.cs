/*
 * Holds raw bytes, serialized by protobuf-net as field 1.
 */
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class Blob
	{
		[ProtoMember(1)]
		public byte[] Content;
	}
}
