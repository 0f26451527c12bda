namespace Manager.Model.Obsolete.Obsolete7
{
    /// <summary>
    /// Retired kinds, kept so that stored rows of their ids still load.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class TaxCode : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class CashPayment : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class CashReceipt : Object
    {
    }
}
