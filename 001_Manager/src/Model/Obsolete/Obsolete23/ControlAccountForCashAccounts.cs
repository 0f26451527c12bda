/*
 * Protobuf-serialized control account with a name, an optional numeric code and an optional group
 * identifier; ToString returns the name for display.
 */
using System;
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete23
{
    [ProtoContract]
    public sealed class ControlAccountForCashAccounts : Object
    {
        [ProtoMember (1)]
        public string Name;
        [ProtoMember (2)]
        public int? Code;
        [ProtoMember (3)]
        public Guid? Group;

        public override string ToString()
        {
            return this.Name;
        }
    }
}
