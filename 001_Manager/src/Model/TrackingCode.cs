/*
 * Holds only a name, stored under protobuf tag 2, which ToString returns.
 */
using System;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class TrackingCode : Object
    {
        [ProtoMember(2)]
        public String Name;

        public override string ToString()
        {
            return Name;
        }
    }
}
