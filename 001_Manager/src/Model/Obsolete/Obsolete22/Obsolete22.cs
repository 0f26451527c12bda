namespace Manager.Model.Obsolete.Obsolete22
{
    /// <summary>
    /// Retired kinds, kept so that stored rows of their ids still load.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class BankAccount : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class CashAccount : Object
    {
    }
}
