/*
 * Defines a tax code and turns an amount into tax lines. Only a CustomRate code computes tax as a
 * percentage. A SingleRate code uses Rate; otherwise each Components entry with a positive rate
 * yields its own line, divided by the sum of all component rates when amounts include tax.
 * CalculateTaxAmounts returns the code, the tax and the tax-exclusive amount, while
 * CalculatePayableTaxAmounts returns the name, the account and the tax, and adds flat-rate and
 * TotalRate handling. GetTaxRate reports the combined percentage, and the protobuf tags fix the
 * serialized layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class TaxCode : Object
    {
        /// <summary>
        /// One part of a multi-rate code; its Rate is a percentage, and its Account, when set, is
        /// returned with its share in CalculatePayableTaxAmounts.
        /// </summary>
        [ProtoContract]
        public sealed class Component
        {
            [ProtoMember(1)]
            public String Name;
            [ProtoMember(2)]
            public Decimal Rate;
            /// <summary>
            /// Tag 4 is declared before tag 3; protobuf-net matches fields by tag number, not by
            /// declaration order, so these numbers must stay as they are for stored data to load.
            /// </summary>
            [ProtoMember(4)]
            public Guid? Account;
            [ProtoMember(3)]
            public Boolean Obsolete_IsCompound;
        }

        [ProtoMember(1)]
        public String Name;
        [ProtoMember(2)]
        public Component[] Components;
        [ProtoMember(3)]
        public String Notes;
        /// <summary>
        /// Percentage used when TaxRateType is SingleRate, so 10 means 10%.
        /// </summary>
        [ProtoMember(4)]
        public Decimal Rate;
        [ProtoMember(5)]
        public Enums.TaxRate TaxRate;
        [ProtoMember(6)]
        public Enums.TaxRateType TaxRateType;
        [ProtoMember(7)]
        public Guid? Account;

        /// <summary>
        /// Read only by CalculatePayableTaxAmounts for SingleRate codes; when set, the FlatRate
        /// calculation replaces the inclusive one.
        /// </summary>
        [ProtoMember(8)]
        public Boolean HasFlatRate;
        [ProtoMember(9)]
        public Decimal? FlatRate;

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Returns an empty array unless TaxRate is CustomRate. numberOfDecimals goes to Math.Round
        /// with midpoints rounded away from zero, and amountIncludeTax chooses whether tax is
        /// extracted from amount or added on top of it.
        /// </summary>
        public TaxAmount[] CalculateTaxAmounts(Decimal amount, Int32 numberOfDecimals, Boolean amountIncludeTax)
        {
            var taxAmounts = new List<TaxAmount>();

            if (this.TaxRate == Enums.TaxRate.CustomRate)
            {
                if (TaxRateType == Enums.TaxRateType.SingleRate)
                {
                    if (amountIncludeTax)
                    {
                        // Extracts tax from a gross amount: 110 at Rate 10 gives 110 / 110 * 10 =
                        // 10, which leaves 100 exclusive.
                        Decimal taxAmount = Math.Round(amount / (100 + Rate) * Rate, numberOfDecimals, MidpointRounding.AwayFromZero);
                        taxAmounts.Add(new TaxAmount { Code = this.Name, Amount = taxAmount, TaxExclusiveAmount = amount - taxAmount });
                    }
                    if (!amountIncludeTax)
                    {
                        // Adds tax on top of a net amount: 100 at Rate 10 gives 10, and the
                        // exclusive amount stays 100.
                        Decimal taxAmount = Math.Round(amount / 100 * Rate, numberOfDecimals, MidpointRounding.AwayFromZero);
                        taxAmounts.Add(new TaxAmount { Code = this.Name, Amount = taxAmount, TaxExclusiveAmount = amount });
                    }
                }
                else
                {
                    // A null Components array yields no lines; an empty array leaves totalRate at
                    // 0 and the loop never runs.
                    if (Components != null)
                    {
                        Decimal totalRate = 0;
                        if (Components.Length == 1)
                        {
                            totalRate = Components[0].Rate;
                        }
                        else if (Components.Length > 1)
                        {
                            // The divisor uses every component's rate, including the zero or
                            // negative rates that the loop below skips.
                            totalRate = Components.Sum(x => x.Rate);
                        }
                        foreach (var component in Components)
                        {
                            // Components with a zero or negative rate produce no line.
                            if (component.Rate > 0)
                            {
                                if (amountIncludeTax)
                                {
                                    // Each component is rounded separately: with rates 5 and 10,
                                    // an amount of 115 gives 115 / 115 * 5 = 5 and 115 / 115 * 10
                                    // = 10.
                                    Decimal taxAmount = Math.Round(amount / (100 + totalRate) * component.Rate, numberOfDecimals, MidpointRounding.AwayFromZero);
                                    taxAmounts.Add(new TaxAmount { Code = component.Name, Amount = taxAmount, TaxExclusiveAmount = amount - taxAmount });
                                }
                                if (!amountIncludeTax)
                                {
                                    Decimal taxAmount = Math.Round(amount / 100 * component.Rate, numberOfDecimals, MidpointRounding.AwayFromZero);
                                    taxAmounts.Add(new TaxAmount { Code = component.Name, Amount = taxAmount, TaxExclusiveAmount = amount });
                                }
                            }
                        }
                    }
                }
            }

            return taxAmounts.ToArray();
        }

        /// <summary>
        /// Returns tuples of name, account and tax. There is no inclusive flag: CustomRate amounts
        /// without a flat rate are treated as tax-inclusive, TotalRate returns the whole amount,
        /// and any other TaxRate gives an empty array.
        /// </summary>
        public Tuple<string, Guid?, decimal>[] CalculatePayableTaxAmounts(decimal amount, int numberOfDecimals)
        {
            var taxAmounts = new List<Tuple<string, Guid?, decimal>>();

            if (this.TaxRate == Enums.TaxRate.CustomRate)
            {
                if (TaxRateType == Enums.TaxRateType.SingleRate)
                {
                    if (HasFlatRate)
                    {
                        var base_amount = amount / 100;
                        // With FlatRate 3, an amount of 1000 gives 1000 / 100 * 3 = 30; if
                        // FlatRate is null, rate_amount is null and Rate itself is rounded and
                        // returned instead.
                        var rate_amount = FlatRate is decimal ? base_amount * FlatRate : (decimal?)null;

                        var finalrate = Math.Round((rate_amount ?? Rate), numberOfDecimals, MidpointRounding.AwayFromZero);

                        taxAmounts.Add(new Tuple<string, Guid?, decimal>(this.Name, this.Account, finalrate));
                    }
                    else
                    {
                        Decimal taxAmount = Math.Round(amount / (100 + Rate) * Rate, numberOfDecimals, MidpointRounding.AwayFromZero);
                        taxAmounts.Add(new Tuple<string, Guid?, decimal>(this.Name, this.Account, taxAmount));
                    }
                }
                else
                {
                    if (Components != null)
                    {
                        Decimal totalRate = 0;
                        if (Components.Length == 1)
                        {
                            totalRate = Components[0].Rate;
                        }
                        else if (Components.Length > 1)
                        {
                            totalRate = Components.Sum(x => x.Rate);
                        }
                        foreach (var component in Components)
                        {
                            if (component.Rate > 0)
                            {
                                Decimal taxAmount = Math.Round(amount / (100 + totalRate) * component.Rate, numberOfDecimals, MidpointRounding.AwayFromZero);
                                // Each line carries the component's own Account rather than the
                                // code's Account.
                                taxAmounts.Add(new Tuple<string, Guid?, decimal>(component.Name, component.Account, taxAmount));
                            }
                        }
                    }
                }
            }
            else if (this.TaxRate == Enums.TaxRate.TotalRate)
            {
                // The whole amount is returned as tax, together with this code's Account.
                taxAmounts.Add(new Tuple<string, Guid?, decimal>(this.Name, this.Account, amount));
            }

            return taxAmounts.ToArray();
        }

        /// <summary>
        /// Gives 0 for None and TotalRate, Rate for SingleRate and the sum of the component rates
        /// otherwise, and falls back to 0 when Components is null or TaxRate has any other value.
        /// </summary>
        public Decimal GetTaxRate()
        {
            if (TaxRate == Enums.TaxRate.None)
                return 0;
            if (TaxRate == Enums.TaxRate.TotalRate)
                return 0;
            if (TaxRate == Enums.TaxRate.CustomRate)
            {
                if (TaxRateType == Enums.TaxRateType.SingleRate)
                    return Rate;
                if (Components != null)
                {
                    if (Components.Length == 1)
                        return Components[0].Rate;
                    else
                        return Components.Sum(x => x.Rate);
                }
            }
            return 0;
        }

        /// <summary>
        /// Result line of CalculateTaxAmounts; it has no protobuf attributes, so it is never
        /// written with the tax code.
        /// </summary>
        public sealed class TaxAmount
        {
            public String Code;
            public Decimal Amount;
            public Decimal TaxExclusiveAmount;
        }
    }
}
