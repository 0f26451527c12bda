/*
 * A protobuf-serialized record that pairs a display name with an optional account key; ToString
 * returns the name.
 */
using System;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class OutOfPocketExpensePayor : Object
    {
        [ProtoMember(1)]
        public string Name;
        [ProtoMember(2)]
        public Guid? Account;

        public override string ToString()
        {
            return Name;
        }
    }
}
