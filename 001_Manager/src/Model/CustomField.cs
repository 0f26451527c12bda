using System;
using ProtoBuf;

namespace Manager.Model
{
    /// <summary>
    /// Type is the stored type id (Serialization.GetGuidByType) of the records the field belongs to.
    /// </summary>
    [ProtoContract]
    public sealed class CustomField : Object
    {
        [ProtoMember(1)]
        public Guid Type;

        [ProtoMember(2)]
        public string DefaultValue;
    }
}
