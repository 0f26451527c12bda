/*
 * A protobuf-serialized capital subaccount that holds only a name, which ToString shows.
 */
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class CapitalSubaccount : Object
	{
		[ProtoMember(1)]
		public string Name;

		public override string ToString()
		{
			return this.Name;
		}
	}
}
