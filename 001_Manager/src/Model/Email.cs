/*
 * Stores a message's sender, recipient list, subject, body and date for serialization; ToString
 * shows the subject.
 */
using System;
using Manager.Model.Enums;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
	public sealed class Email : Object
	{
		[ProtoMember(1)]
		public string From;
		[ProtoMember(2)]
		public string[] To;
		[ProtoMember(3)]
		public string Subject;
		[ProtoMember(4)]
		public string Body;
		[ProtoMember(5)]
		public DateTime Date;
		/// <summary>
		/// Tag 7 is unused, and the Obsolete_ fields keep tags 6 and 8 in the contract.
		/// </summary>
		[ProtoMember(6)]
		public DateTime? Obsolete_Viewed;
		[ProtoMember(8)]
		public string Obsolete_Attachment;

	    public override string ToString()
	    {
	        return Subject;
	    }
	}
}
