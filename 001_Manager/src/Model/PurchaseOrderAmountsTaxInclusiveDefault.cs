/*
 * Serializable holder for a single boolean setting stored under tag 1.
 */
using ProtoBuf;

namespace Manager.Model {
    [ProtoContract (SkipConstructor = true)]
    public sealed class PurchaseOrderAmountsTaxInclusiveDefault : Object {
        [ProtoMember (1)]
        public bool Value;
    }
}
