/*
 * Serializable balance sheet group with a name, an optional numeric code and the key of its parent
 * group; its display text is its name.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class BalanceSheetGroup : Manager.Model.Object
    {
        [ProtoMember(1)]
        public String Name;

        [ProtoMember(2)]
        public int? Code;

        [ProtoMember(3)]
        public Guid? Group;

        public override string ToString()
        {
            return Name;
        }

    }
}
