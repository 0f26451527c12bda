/*
 * Serializable record of a balance sheet control account: a name, an optional numeric code, a
 * parent group key, an optional starting balance with its type, and a tax code. A display form
 * puts the code in front of the name when a code is set.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class BalanceSheetControlAccount : Manager.Model.Object
    {
        [ProtoMember(1)]
        public String Name;

        [ProtoMember(2)]
        public int? Code;

        [ProtoMember(3)]
        public Guid? Group;

        [ProtoMember(4)]
        public Boolean HasStartingBalance = false;
        [ProtoMember(5)]
        public decimal StartingBalance = 0;
        [ProtoMember(6)]
        public Enums.StartingBalanceType StartingBalanceType;

        [ProtoMember(8)]
        public System.Guid? TaxCode;

        [ProtoMember(9)]
        public Obsolete.Obsolete18.ControlAccount Obsolete_ControlAccount;

        /// <summary>
        /// The code is prefixed only when one is set, so Code 1100 with Name "Debtors" reads "1100
        /// - Debtors", and a missing code leaves just Name.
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
        public override string ToString()
        {
            return Name;
        }
    }
}
