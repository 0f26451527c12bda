/*
 * Protobuf-net contract for a contact record: eight string fields, each serialized under its fixed
 * tag number, with no logic of its own.
 */
namespace Manager.Model.Obsolete
{
    using System;

    using ProtoBuf;

    [ProtoContract]
    internal sealed class Contact : Model.Object
    {
        /// <summary>
        /// Protobuf matches fields by tag number, not name, so a tag here must stay the same for
        /// existing data to read back into this field.
        /// </summary>
        [ProtoMember(2)]
        public string Name;
        [ProtoMember(5)]
        public string Email;
        [ProtoMember(6)]
        public string Address;
        [ProtoMember(8)]
        public string Telephone;
        [ProtoMember(9)]
        public string Fax;
        [ProtoMember(10)]
        public string Mobile;
        [ProtoMember(11)]
        public string Notes;
        [ProtoMember(12)]
        public string Group;
    }
}
