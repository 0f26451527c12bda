using System;

namespace ManagerExtensions
{
    /// <summary>
    /// A built-in tax code of one country. A single-rate code has one component carrying its rate;
    /// a split code has the components it is given. No caller reads the country, nor shows what the
    /// trailing string and bool arguments mean, so they are accepted and not kept.
    /// </summary>
    public sealed class TaxCode
    {
        public Guid Key;
        public string Name;
        public TaxComponent[] TaxComponenets;

        public TaxCode(Guid key, Country country, string name, decimal rate, string text = null, bool flag = false)
            : this(key, country, name, flag, new TaxComponent(name, rate))
        {
        }

        public TaxCode(Guid key, Country country, string name, bool flag, params TaxComponent[] components)
        {
            Key = key;
            Name = name;
            TaxComponenets = components;
        }
    }
}
