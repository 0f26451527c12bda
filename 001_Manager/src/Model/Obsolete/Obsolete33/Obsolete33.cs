namespace Manager.Model.Obsolete.Obsolete33
{
    /// <summary>
    /// Retired kinds, kept so that stored rows of their ids still load.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class Payment : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class Receipt : Object
    {
    }
}
