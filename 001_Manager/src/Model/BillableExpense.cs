using ProtoBuf;
using System;

namespace Manager.Model
{
    /// <summary>
    /// Stored status with an optional sales invoice and write-off date.
    /// </summary>
    [ProtoContract]
    public sealed class BillableExpense : Object
    {
        [ProtoMember(1)]
        public Enums.DisbursementStatus Status;

        [ProtoMember(2)]
        public System.Guid? SalesInvoice;

        [ProtoMember(3)]
        public System.DateTime? WriteOffDate;
    }
}
