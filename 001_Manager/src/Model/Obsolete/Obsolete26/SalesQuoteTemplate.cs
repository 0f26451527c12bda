/*
 * Protobuf-net contract of a title, notes, a tax flag and a reference prefix under tags 1 to 4.
 */
namespace Manager.Model.Obsolete.Obsolete26
{
    using System;

    using ProtoBuf;

    [ProtoContract]
    public sealed class SalesQuoteTemplate : Model.Object
    {
        [ProtoMember(1)]
        public string Title;

        /// <summary>
        /// Tags 2 and 3 keep their numbers so stored values still deserialize into these fields.
        /// </summary>
        [ProtoMember(2)]
        public string Obsolete_Notes;

        [ProtoMember(3)]
        public bool Obsolete_AmountsIncludeTax;

        [ProtoMember(4)]
        public string ReferenceNumberPrefix;
    }
}
