/*
 * Protobuf-net contract storing a named template as raw HTML and CSS strings. It overrides
 * ToString so that the template shows by its name.
 */
namespace Manager.Model.Obsolete.Obsolete27
{
    using System;

    using ProtoBuf;

    [ProtoContract]
    public sealed class SalesInvoicePrintTemplate : Model.Object
    {
        [ProtoMember(1)]
        public string Name;
        [ProtoMember(2)]
        public string HTML;
        [ProtoMember(3)]
        public string CSS;

        /// <summary>
        /// Returns Name as stored, so the result is null when no name was set.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
