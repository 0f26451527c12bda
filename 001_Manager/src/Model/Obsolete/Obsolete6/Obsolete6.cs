namespace Manager.Model.Obsolete.Obsolete6
{
    /// <summary>
    /// Retired kinds, kept so that stored rows of their ids still load.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class Wizard : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class GeneralSettings : Object
    {
    }
}
