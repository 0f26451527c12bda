namespace ManagerExtensions
{
    /// <summary>
    /// One part of a split tax code, such as CGST in India's CGST + SGST codes. Rate is in percent.
    /// </summary>
    public sealed class TaxComponent
    {
        public string Code;
        public decimal Rate;

        public TaxComponent(string code, decimal rate)
        {
            Code = code;
            Rate = rate;
        }
    }
}
