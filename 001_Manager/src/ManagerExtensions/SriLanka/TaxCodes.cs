/*
 * Defines fixed Sri Lankan tax codes as shared static instances, each with a constant Guid key, a
 * display name and a rate. Reports such as VatReturn match transactions to these codes by key.
 */
using System;
namespace ManagerExtensions.SriLanka {
	public static class TaxCodes {
		/// <summary>
		/// Rates are given as percentages, so 12M means twelve per cent, not 0.12.
		/// </summary>
		public static readonly TaxCode VAT_12 = new TaxCode (new Guid ("19C66489-8C41-430C-A431-5A71D32191CC"), Country.SriLanka, "VAT 12%", 12M, "");
		public static readonly TaxCode VAT_15 = new TaxCode (new Guid ("0ECBA67C-4EA1-4948-ADF5-57F369D139CD"), Country.SriLanka, "VAT 15%", 15M, "");
		public static readonly TaxCode NBT_02 = new TaxCode (new Guid ("3B72C684-5F9D-42DE-B793-3C07BB6CD625"), Country.SriLanka, "NBT 2%", 2M, "");
		public static readonly TaxCode VNT_17_3 = new TaxCode (new Guid ("E250FA98-FE24-4E90-923B-2AE4139D9B66"), Country.SriLanka, "VNT 17.3%", 17.3M, "");
		public static readonly TaxCode SER_10 = new TaxCode (new Guid ("02FCABE1-0C59-4BD9-AC5D-8BE97C525608"), Country.SriLanka, "SER 10%", 10M, "");
	}
}
