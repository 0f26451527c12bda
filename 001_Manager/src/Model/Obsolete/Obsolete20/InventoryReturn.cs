/*
 * Declares a protobuf-net record with a date, a description, an optional tracking code Guid and an
 * array of items. Each item names an inventory item by Guid with a quantity and a unit price.
 */
using System;

namespace Manager.Model.Obsolete.Obsolete20
{
    [ProtoBuf.ProtoContract()]
    public sealed class InventoryReturn : Object
    {
        [ProtoBuf.ProtoMember(1)]
        public DateTime Date;

        [ProtoBuf.ProtoMember(2)]
        public string Description;

        [ProtoBuf.ProtoMember(3)]
        public Item[] Items;

        [ProtoBuf.ProtoMember(4)]
        public Guid? TrackingCode;

        [ProtoBuf.ProtoContract()]
        public sealed class Item
        {
            [ProtoBuf.ProtoMember(1)]
            public Guid? InventoryItem;

            /// <summary>
            /// Qty is nullable, so it can be absent, but UnitPrice is not and defaults to 0.
            /// </summary>
            [ProtoBuf.ProtoMember(2)]
            public decimal? Qty;

            [ProtoBuf.ProtoMember(3)]
            public decimal UnitPrice;
        }
    }
}
