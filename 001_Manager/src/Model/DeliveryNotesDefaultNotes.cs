/*
 * Holds a single serialized text value, which ToString returns unchanged.
 */
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class DeliveryNotesDefaultNotes : Object
	{
		[ProtoMember(1)] public string Value;

		public override string ToString()
		{
			return Value;
		}
	}
}
