/*
 * Protobuf-net contract with no members; this class declares no fields to serialize.
 */
namespace Manager.Model.Obsolete.Obsolete8
{
    using System;
    using ProtoBuf;

    [ProtoContract]
    internal sealed class Plugin : Model.Object
    {
    }
}
