/*
 * Serializable profit and loss control account: a name, an optional code, a parent group key, a
 * tax code and a retired field under tag 9. Its display text is its name.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ProfitAndLossStatementControlAccount : Manager.Model.Object
    {
        [ProtoMember(1)]
        public String Name;

        [ProtoMember(2)]
        public int? Code;

        [ProtoMember(3)]
        public Guid? Group;

        [ProtoMember(8)]
        public System.Guid? TaxCode;

        [ProtoMember(9)]
        public Obsolete.Obsolete18.ControlAccount Obsolete_ControlAccount;

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Code 5000 with Name "Wages" gives "5000 - Wages"; without a code only Name is returned.
        /// </summary>
        public string NameWithCode
        {
            get
            {
                if (Code.HasValue)
                    return Code.Value.ToString() + " - " + Name;
                return Name;
            }
        }
    }
}
