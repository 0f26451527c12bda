/*
 * Stores a subject and body pair for serialization, displayed by its subject.
 */
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class EmailTemplate : Object
	{
		[ProtoMember(1)]
		public string Subject;
		[ProtoMember(2)]
		public string Body;

	    public override string ToString()
	    {
	        return Subject;
	    }
	}
}
