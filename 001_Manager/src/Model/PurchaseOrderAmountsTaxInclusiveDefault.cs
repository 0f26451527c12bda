using ProtoBuf;

namespace Manager.Model {
    /// <summary>
    /// Holds a single stored flag; when absent from the data, Value reads false.
    /// </summary>
    [ProtoContract (SkipConstructor = true)]
    public sealed class PurchaseOrderAmountsTaxInclusiveDefault {
        [ProtoMember (1)]
        public bool Value;
    }
}
