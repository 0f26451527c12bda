/*
 * Nine empty protobuf contracts deriving from Object, each in this namespace so that it stays
 * apart from current types and from retired types of the same name elsewhere.
 */
namespace Manager.Model.Obsolete.Obsolete2
{
    /// <summary>
    /// Retired kinds, kept so that stored rows of their ids still load.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class PurchaseInvoice : Object
    {
    }

    /// <summary>
    /// Differs from Manager.Model.SalesInvoice only by namespace, so code importing both must
    /// qualify the name.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public sealed class SalesInvoice : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class Payment : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class OutOfPocketExpense : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class InPocketIncome : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class SalesQuote : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class JournalEntry : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class Receipt : Object
    {
    }

    [ProtoBuf.ProtoContract()]
    public sealed class Associate : Object
    {
    }
}
