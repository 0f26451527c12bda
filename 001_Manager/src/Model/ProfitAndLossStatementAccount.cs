/*
 * Serializable profit and loss account: a name, an optional numeric code, a parent group key, a
 * tax code and a retired field kept under tag 9. Its display text is its name.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ProfitAndLossStatementAccount : Manager.Model.Object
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
        public Obsolete.Obsolete18.GeneralLedgerAccount Obsolete_GeneralLedgerAccount;

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Code 4000 with Name "Sales" gives "4000 - Sales"; without a code only Name is returned.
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
