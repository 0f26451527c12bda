/*
 * Serializable price list with a name and optional filtering settings: a flag to filter by a
 * custom field, that field's key and a filter string. It carries a Subscription attribute naming
 * the CustomField member and a script string.
 */
using ProtoBuf;
using System;

namespace Manager.Model
{
    [Attributes.Subscription("CustomField", "self.Filter(null);")]
    [ProtoContract]
    public sealed class InventoryPriceList : Object
    {
        [ProtoMember(1)]
        public String Name;

        [ProtoMember(2)]
        public Boolean FilterByCustomField;

        [ProtoMember(3)]
        public System.Guid? CustomField;

        [ProtoMember(4)]
        public String Filter;
    }
}
