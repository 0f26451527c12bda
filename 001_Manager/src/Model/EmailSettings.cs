/*
 * Holds serialized email sending settings: the sender address and name, an optional custom SMTP
 * host with port, SSL and credentials, a send-copy flag, the page size and the sending format.
 * ToString shows the From address.
 */
using ProtoBuf;
using Manager.Model.Enums;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class EmailSettings : Object
	{
		[ProtoMember(1)] public string From;
		[ProtoMember(2)] public bool UseCustomSmtpServer;
		[ProtoMember(3)] public string Host;
		/// <summary>
		/// Port is nullable, so an unset port stays distinguishable from any number.
		/// </summary>
		[ProtoMember(4)] public int? Port;
		[ProtoMember(5)] public bool SSL;
		[ProtoMember(6)] public bool RequiresAuthentication;
		[ProtoMember(7)] public string Username;
		[ProtoMember(8)] public string Password;
		[ProtoMember(10)] public bool SendCopy;
		[ProtoMember(11)] public string Name;
		[ProtoMember(12)] public PageSize PageSize;
		[ProtoMember(13)] public EmailSendingFormat EmailSendingFormat;
		[ProtoMember(14)] public string NewPassword;

		/// <summary>
		/// Tag 9 is declared after tag 14, but the tags, not the field order, define the serialized
		/// layout.
		/// </summary>
		[ProtoMember(9)] public bool Obsolete_TrackingEnabled;

		public override string ToString()
		{
			return From;
		}
	}
}
