/*
 * Serializable folder record holding only a description string.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class Folder : Object
    {
        [ProtoMember(1)]
        public String Description;
    }
}
