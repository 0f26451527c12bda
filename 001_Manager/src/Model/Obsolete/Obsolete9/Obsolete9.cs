namespace Manager.Model.Obsolete.Obsolete9
{
    /// <summary>
    /// Retired kinds, kept so that stored rows of their ids still load.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class SalesInvoiceTemplate : Object
    {
    }
}
