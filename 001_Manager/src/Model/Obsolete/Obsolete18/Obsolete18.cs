/*
 * Declares protobuf-net records for named, positioned groups and totals. Each has a string Name at
 * tag 1 and a nullable int Position at tag 2. MultiStepIncomeStatementGroup also links to a total
 * by Guid and carries an expense flag.
 */
using System;
using Manager.Model.Enums;

namespace Manager.Model.Obsolete.Obsolete18
{
    [ProtoBuf.ProtoContract()]
    public sealed class ClassifiedBalanceSheetAssetGroup : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public string Name;

        /// <summary>
        /// Nullable, so a null Position means no position is stored, which is different from 0.
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public int? Position;
    }

    [ProtoBuf.ProtoContract()]
    public sealed class ClassifiedBalanceSheetLiabilityGroup : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public string Name;

        [ProtoBuf.ProtoMember(2)]
        public int? Position;
    }

    [ProtoBuf.ProtoContract()]
    public sealed class MultiStepIncomeStatementGroup : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public string Name;

        [ProtoBuf.ProtoMember(2)]
        public int? Position;

        /// <summary>
        /// Refers to a total by Guid under tag 4; the string at tag 3 is kept as a separate member.
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public Guid? MultiStepIncomeStatementTotal;

        [ProtoBuf.ProtoMember(5)]
        public bool IsExpense;

        /// <summary>
        /// Declared last but tagged 3, because protobuf-net matches fields by tag number, not by
        /// declaration order.
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public string Obsolete_Total;
    }

    [ProtoBuf.ProtoContract()]
    public sealed class MultiStepIncomeStatementTotal : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public string Name;

        [ProtoBuf.ProtoMember(2)]
        public int? Position;
    }
}
