/*
 * Checks the built-in tax code catalogue, how a business's chosen built-in codes merge with its
 * own codes, the tax amounts a code computes, and the table markup produced by the Sri Lanka VAT
 * return. The merge test saves InBuiltTaxCode records holding a master key and at most an account,
 * and GetTaxCodes returns them with names, rates and components as in the master list.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Manager.Model;
using Manager.Model.Enums;
using Manager.Query;
using Xunit;

namespace Manager.Tests
{
    public class TaxTests
    {
        [Fact]
        public void TheMasterListHoldsEveryCountrysCodesOnce()
        {
            var master = ManagerExtensions.TaxCodes.MasterTaxCodes;
            // No key appears twice across all countries' codes.
            Assert.Equal(master.Length, master.Select(x => x.Key).Distinct().Count());
            Assert.Contains(ManagerExtensions.India.TaxCodes.GST_18, master);
            Assert.Contains(ManagerExtensions.Greece.TaxCodes.VAT_6_50, master);
            Assert.Contains(ManagerExtensions.SriLanka.TaxCodes.VAT_12, master);
            // The 6.50 code is a single component at 6.5%.
            Assert.Equal(6.5m, ManagerExtensions.Greece.TaxCodes.VAT_6_50.TaxComponenets.Single().Rate);
        }

        [Fact]
        public void ChosenBuiltInCodesComeFirstWithTheirRatesThenTheBusinessesOwn()
        {
            var data = new ApplicationData(null);
            Guid entity = Guid.NewGuid(), account = Guid.NewGuid(), own = Guid.NewGuid();
            // An entity with nothing saved has no tax codes.
            Assert.False(data.HasTaxCodes(entity));
            data.PutMany(entity, new Model.Object[] {
                new Model.TaxCode { Key = own, Name = "Own 7%", Rate = 7, TaxRate = TaxRate.CustomRate },
                new InBuiltTaxCode { Key = ManagerExtensions.India.TaxCodes.GST_18.Key, Account = account },
                new InBuiltTaxCode { Key = ManagerExtensions.India.TaxCodes.GST_0.Key },
                new InBuiltTaxCode { Key = ManagerExtensions.SriLanka.TaxCodes.VAT_15.Key } });

            Assert.True(data.HasTaxCodes(entity));
            var codes = data.GetTaxCodes(entity);
            // Three built-in picks plus the own code make four, with the own code last.
            Assert.Equal(4, codes.Length);
            Assert.Equal(own, codes.Last().Key);

            var gst = codes.Single(x => x.Key == ManagerExtensions.India.TaxCodes.GST_18.Key);
            Assert.Equal(TaxRateType.MultiRate, gst.TaxRateType);
            Assert.Equal(18m, gst.Rate);
            Assert.Equal(new[] { "CGST", "SGST" }, gst.Components.Select(x => x.Name));
            Assert.Equal(new[] { 9m, 9m }, gst.Components.Select(x => x.Rate));
            // The account comes from the saved record, while rate and components come from the
            // master entry: 9 + 9 = 18.
            Assert.Equal(account, gst.Account);

            var vat = codes.Single(x => x.Key == ManagerExtensions.SriLanka.TaxCodes.VAT_15.Key);
            Assert.Equal(TaxRateType.SingleRate, vat.TaxRateType);
            Assert.Equal(TaxRate.CustomRate, vat.TaxRate);
            Assert.Equal(15m, vat.Rate);
            Assert.Equal(TaxRate.ZeroRate, codes.Single(x => x.Key == ManagerExtensions.India.TaxCodes.GST_0.Key).TaxRate);
        }

        [Fact]
        public void TaxAmountsForSingleAndMultiRateCodesWithAndWithoutTaxIncluded()
        {
            var single = new Model.TaxCode { Name = "VAT", Rate = 10, TaxRate = TaxRate.CustomRate, TaxRateType = TaxRateType.SingleRate };
            // 10% of 100 exclusive is 10; for 110 including tax the amount before tax is 110 /
            // 1.10 = 100.
            Assert.Equal(10m, single.CalculateTaxAmounts(100, 2, false).Single().Amount);
            Assert.Equal(100m, single.CalculateTaxAmounts(110, 2, true).Single().TaxExclusiveAmount);
            Assert.Equal(10m, single.GetTaxRate());

            var multi = new Model.TaxCode { TaxRate = TaxRate.CustomRate, TaxRateType = TaxRateType.MultiRate, Components = new[] { new Model.TaxCode.Component { Name = "A", Rate = 10 }, new Model.TaxCode.Component { Name = "B", Rate = 5 } } };
            // Tax-inclusive 115 at 10% + 5% leaves 115 / 1.15 = 100, and each component takes its
            // own rate of that.
            Assert.Equal(new[] { 10m, 5m }, multi.CalculateTaxAmounts(115, 2, true).Select(x => x.Amount));
            Assert.Equal(new[] { 10m, 5m }, multi.CalculateTaxAmounts(100, 2, false).Select(x => x.Amount));
            Assert.Equal(new[] { 10m, 5m }, multi.CalculatePayableTaxAmounts(115, 2).Select(x => x.Item3));
            // A multi-rate code's rate is the sum of its components.
            Assert.Equal(15m, multi.GetTaxRate());

            var zero = new Model.TaxCode { Rate = 10, TaxRate = TaxRate.ZeroRate };
            // A zero-rate code yields no amounts at all, not a zero amount, despite its Rate of
            // 10.
            Assert.Empty(zero.CalculateTaxAmounts(100, 2, false));
            Assert.Equal(0m, zero.GetTaxRate());
            Assert.Equal(0m, new Model.TaxCode { TaxRate = TaxRate.None }.GetTaxRate());
        }

        [Fact]
        public void TheSriLankaVatReturnIsAWellFormedTable()
        {
            var report = new ManagerExtensions.SriLanka.VatReturn();
            report.GenerateFromTaxSummary("Acme Ltd", new DateTime(2024, 1, 1), new DateTime(2024, 3, 31), true, new ManagerExtensions.TaxTransaction[0]);

            // Parsing the output as XML fails the test if the markup isn't well formed.
            XElement table = XElement.Parse(report.ToString());
            Assert.Equal("table", table.Name.LocalName);
            Assert.Equal("taxReport", (string)table.Attribute("class"));
            var headings = table.Elements("tr").SelectMany(x => x.Elements("th")).ToArray();
            // Headings are business name, report name, the period, the basis and a section title;
            // passing true gives the cash basis heading.
            Assert.Equal(new[] { "Acme Ltd", report.Name, "From " + new DateTime(2024, 1, 1).ToString("MMMM d, yyyy") + " until " + new DateTime(2024, 3, 31).ToString("MMMM d, yyyy"), "Cash basis", "VAT Calculations" }, headings.Select(x => x.Value));
            Assert.Equal("4", (string)headings[0].Attribute("colspan"));
            // With no transactions the three totals read 0.00.
            Assert.Equal(new[] { "0.00", "0.00", "0.00" }, Amounts(table));

            var filed = new ManagerExtensions.SriLanka.VatReturn();
            filed.GenerateFromTaxSummary("Acme Ltd", new DateTime(2024, 1, 1), new DateTime(2024, 3, 31), false, new[] {
                new ManagerExtensions.TaxTransaction { TaxCode = ManagerExtensions.SriLanka.TaxCodes.VAT_15, TaxOnSales = 7230, TaxOnPurchases = 2265 },
                new ManagerExtensions.TaxTransaction { TaxCode = ManagerExtensions.SriLanka.TaxCodes.NBT_02, TaxOnSales = 964 },
                new ManagerExtensions.TaxTransaction { TaxCode = ManagerExtensions.SriLanka.TaxCodes.VAT_12, TaxOnSales = 500, TaxOnPurchases = 100 } });
            table = XElement.Parse(filed.ToString());
            Assert.Contains("Accrual basis", table.Elements("tr").SelectMany(x => x.Elements("th")).Select(x => x.Value));
            // Only VAT_15 and NBT_02 reach the totals: 7230 + 964 = 8194 on sales, 2265 on
            // purchases, and 8194 − 2265 = 5929; VAT_12's 500 and 100 are left out.
            Assert.Equal(new[] { "8194.00", "2265.00", "5929.00" }, Amounts(table));
        }

        static string[] Amounts(XElement table)
        {
            // Takes the second cell of each row that has exactly two cells, the rows holding a
            // label and an amount.
            return table.Elements("tr").Select(x => x.Elements("td").ToArray()).Where(x => x.Length == 2).Select(x => x[1].Value).ToArray();
        }
    }
}
