/*
 * Serializable inventory location holding only a name, which is also its display text.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class InventoryLocation : Object
    {
        [ProtoMember(1)]
        public String Name;

        public override string ToString()
        {
            return Name;
        }
    }
}
