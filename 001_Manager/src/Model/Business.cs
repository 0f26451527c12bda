/*
 * A protobuf-serialized business record whose display text is its Name.
 */
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class Business : Object
	{
		[ProtoMember(1)]
		public string Name;

		public override string ToString()
		{
			return this.Name;
		}
	}
}
