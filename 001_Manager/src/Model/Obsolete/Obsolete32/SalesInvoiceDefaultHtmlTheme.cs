/*
 * Protobuf-serialized record with a single nullable Guid field, HtmlTheme.
 */
using System;
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete32
{
    [ProtoContract]
    public sealed class SalesInvoiceDefaultHtmlTheme : Object
    {
        [ProtoMember (1)]
        public Guid? HtmlTheme;
    }
}
