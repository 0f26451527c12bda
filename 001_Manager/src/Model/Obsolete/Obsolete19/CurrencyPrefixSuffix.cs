/*
 * Declares a protobuf-net record holding two strings, Prefix and Suffix, under tags 1 and 2.
 */
using System;

namespace Manager.Model.Obsolete.Obsolete19
{
    [ProtoBuf.ProtoContract()]
    public sealed class CurrencyPrefixSuffix : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public string Prefix;

        [ProtoBuf.ProtoMember(2)]
        public string Suffix;
    }
}
