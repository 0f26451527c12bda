/*
 * Declares a protobuf-net record of a culture string and an ISO 8601 flag. It uses the culture as
 * its string form.
 */
using System;

namespace Manager.Model.Obsolete.Obsolete30
{
    [ProtoBuf.ProtoContract()]
    public sealed class DateNumberFormat : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public string Culture;

        [ProtoBuf.ProtoMember(2)]
        public bool ISO8601;

        public override string ToString()
        {
            // Returns Culture directly, so this gives null when no culture is set.
            return this.Culture;
        }
    }
}
