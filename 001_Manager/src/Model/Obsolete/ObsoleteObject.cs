/*
 * Protobuf-net contract declaring no members of its own.
 */
namespace Manager.Model.Obsolete
{
    using System;
    using Manager.Model.Obsolete.Obsolete8;
    using ProtoBuf;

    [ProtoContract]
    internal sealed class ObsoleteObject : Model.Object
    {
    }
}
