/*
 * Protobuf-net contract that pairs an account name with a category whose type comes from the
 * Obsolete18 namespace.
 */
namespace Manager.Model.Obsolete
{
    using System;
    using Manager.Model.Obsolete.Obsolete18;

    using ProtoBuf;

    [ProtoContract]
    internal sealed class GeneralLedgerAccount : Model.Object
    {
        [ProtoMember(3)]
        public string Name;
        [ProtoMember(5)]
        public Manager.Model.Obsolete.Obsolete18.ChartOfAccountsCategory Category;
    }
}
