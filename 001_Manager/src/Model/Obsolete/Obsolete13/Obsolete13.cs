namespace Manager.Model.Obsolete.Obsolete13
{
    /// <summary>
    /// Retired kinds, kept so that stored rows of their ids still load.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class CapitalControlAccount : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class TaxPayableConversionBalance : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class RetainedEarningsConversionBalance : Object
    {
    }
}
