/*
 * Serializable record holding a single billing address string.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class CloudEdition : Object
    {
        [ProtoMember(1)]
        public string BillingAddress;
    }
}
