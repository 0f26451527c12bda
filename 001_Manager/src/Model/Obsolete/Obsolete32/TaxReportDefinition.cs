/*
 * Protobuf-serialized tax report layout: a title, decimal amounts per tax code, labelled lines
 * with three formula strings each, and named columns, all read back by member number.
 */
using System;
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete32
{
    [ProtoContract]
    public sealed class TaxReportDefinition : Object
    {
        [ProtoMember (1)]
        public string Title;
        [ProtoMember (2)]
        public TaxCode[] TaxCodes;
        [ProtoMember (3)]
        public Line[] Lines;
        [ProtoMember (4)]
        public Column[] Columns;

        [ProtoContract]
        public sealed class TaxCode
        {
            [ProtoMember (1)]
            public System.Guid Key;
            [ProtoMember (2)]
            public decimal? Sales;
            [ProtoMember (3)]
            public decimal? Purchases;
        }

        [ProtoContract]
        public sealed class Column
        {
            [ProtoMember (1)]
            public string Name;
        }

        /// <summary>
        /// Not a contract of its own; protobuf-net writes an enum as its integer value, Item as 0
        /// and Group as 1, so reordering these members changes how stored lines read back.
        /// </summary>
        public enum LineType
        {
            Item,
            Group,
        }

        [ProtoContract]
        public sealed class Line
        {
            [ProtoMember (1)]
            public string Label;
            [ProtoMember (2)]
            public string Formula1;
            [ProtoMember (3)]
            public string Formula2;
            [ProtoMember (4)]
            public string Formula3;
            [ProtoMember (5)]
            public LineType Type;
        }
    }
}
