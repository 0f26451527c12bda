namespace Manager.Model.Obsolete.Obsolete4
{
    /// <summary>
    /// Retired kinds, kept so that stored rows of their ids still load.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class OutOfPocketExpense : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class InPocketIncome : Object
    {
    }
}
