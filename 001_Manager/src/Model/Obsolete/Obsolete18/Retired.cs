namespace Manager.Model.Obsolete.Obsolete18
{
    /// <summary>
    /// Retired kinds, kept so that stored rows of their ids still load.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class ControlAccount : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class GeneralLedgerAccount : Object
    {
    }
}
