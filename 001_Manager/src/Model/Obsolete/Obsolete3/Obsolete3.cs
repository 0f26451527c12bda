namespace Manager.Model.Obsolete.Obsolete3
{
    /// <summary>
    /// Retired kinds, kept so that stored rows of their ids still load.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class Country : Object
    {
    }
}
