/*
 * Serializable profit and loss subtotal holding a name, used as its display text, and an optional
 * numeric code.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ProfitAndLossStatementSubtotal : Manager.Model.Object
    {
        [ProtoMember(1)]
        public String Name;

        [ProtoMember(2)]
        public int? Code;

        public override string ToString()
        {
            return Name;
        }
    }
}
