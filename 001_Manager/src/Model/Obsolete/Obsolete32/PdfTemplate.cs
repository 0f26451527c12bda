/*
 * Protobuf-serialized record holding a Guid value and a template string as members 1 and 2.
 */
using System;
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete32
{
    [ProtoContract]
    public sealed class PdfTemplate : Object
    {
        [ProtoMember (1)]
        public Guid Value;
        [ProtoMember (2)]
        public string Obsolete_Template;
    }
}
