/*
 * Serializable record holding one short date pattern string.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class DateFormat : Object
    {
        [ProtoMember(1)]
        public String ShortDatePattern;
    }
}
