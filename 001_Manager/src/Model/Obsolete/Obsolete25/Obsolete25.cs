namespace Manager.Model.Obsolete.Obsolete25
{
    /// <summary>
    /// Retired kinds, kept so that stored rows of their ids still load.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class PurchaseInvoiceItem : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class SalesInvoiceItem : Object
    {
    }
}
