/*
 * Holds a user's name, username, password, session string, user type and business ids, each stored
 * as a string, enum or Guid array under its protobuf tag.
 */
using System;
using ProtoBuf;
using Manager.Model.Enums;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class User : Object
    {
        [ProtoMember(1)]
        public String Name;
        [ProtoMember(2)]
        public String Username;
        [ProtoMember(3)]
        public String Password;
        [ProtoMember(4)]
        public String Session;
        [ProtoMember(5)]
        public UserType Type;
        [ProtoMember(6)]
        public Guid[] Businesses;
        [ProtoMember(7)]
        public Visibility Obsolete_Guides;
    }
}
