/*
 * Serializable actual-versus-budget report settings: a From–To date range and a list of budget
 * items.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ProfitAndLossStatementActualVsBudget : Object
    {
        [ProtoMember(1)]
        public DateTime From;
        [ProtoMember(2)]
        public DateTime To;
        
        [ProtoMember(3)]
        public BudgetItem[] Items;

        /// <summary>
        /// Each item pairs an optional account key with an optional amount. Its tags are numbered
        /// independently of the outer class's tags.
        /// </summary>
        [ProtoContract]
        public sealed class BudgetItem
        {
            [ProtoMember(1)]
            public Guid? Account;

            [ProtoMember(2)]
            public decimal? Amount;
        }
    }
}
