/*
 * Stores one optional account reference for serialization and has no other behaviour.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class InBuiltTaxCode : Object
    {
        [ProtoMember(1)]
        public Guid? Account;
    }
}
