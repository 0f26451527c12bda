/*
 * Serializable number formatting settings: a decimal separator, a digit group separator and an
 * array of group sizes.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class NumberFormat : Object
    {
        [ProtoMember(1)]
        public String DecimalSeparator;

        [ProtoMember(2)]
        public String GroupSeparator;

        [ProtoMember(3)]
        public Int32[] GroupSizes;
    }
}
