/*
 * Protobuf-net contract holding a boolean flag under tag 1 and a reference number prefix string
 * under tag 2.
 */
namespace Manager.Model.Obsolete.Obsolete26
{
    using System;

    using ProtoBuf;

    [ProtoContract]
    public sealed class PurchaseOrderTemplate : Model.Object
    {
        [ProtoMember(1)]
        public bool Obsolete_AmountsIncludeTax;

        [ProtoMember(2)]
        public string ReferenceNumberPrefix;
    }
}
