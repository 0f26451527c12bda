/*
 * Serializable profit and loss group with a name, an optional numeric code, a parent group key and
 * an IsExpense flag. Its display text is its name.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ProfitAndLossStatementGroup : Manager.Model.Object
    {
        [ProtoMember(1)]
        public String Name;

        [ProtoMember(2)]
        public int? Code;

        [ProtoMember(3)]
        public Guid? Group;

        [ProtoMember(4)]
        public Boolean IsExpense;

        public override string ToString()
        {
            return Name;
        }
    }
}
