using ProtoBuf;

namespace Manager.Model
{
    /// <summary>
    /// The line types are used by RecurringPayslip, the template of a payslip.
    /// </summary>
    [ProtoContract]
    public sealed class Payslip : Object
    {
        [ProtoContract]
        public sealed class Earned
        {
        }

        [ProtoContract]
        public sealed class Deduction
        {
        }

        [ProtoContract]
        public sealed class Contribution
        {
        }
    }
}
