/*
 * Declares an empty protobuf contract deriving from Object.
 */
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ProfitAndLossStatement : Object
    {
    }
}
