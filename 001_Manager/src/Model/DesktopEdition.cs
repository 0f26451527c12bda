/*
 * Protobuf-net contract type that declares no members of its own.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class DesktopEdition : Object
    {
        
    }
}
