namespace Manager.Model.Obsolete.Obsolete11
{
    /// <summary>
    /// Retired kinds, kept so that stored rows of their ids still load.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class GeneralSettings : Object
    {
    }
}
