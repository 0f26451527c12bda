/*
 * Declares a single nullable flag, which allows true, false or no value.
 */
using System;

namespace Manager.Model.Obsolete.Obsolete28
{
    [ProtoBuf.ProtoContract()]
    public sealed class AutomaticCreditAllocations : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public bool? Enabled;
    }
}
