/*
 * Defines fixed Indian GST tax codes as static read-only instances, each with a hard-coded Guid so
 * a code keeps the same identifier every time the program runs. Three families appear: codes split
 * evenly into CGST and SGST components, single-rate IGST codes, and codes split evenly into CGST
 * and UTGST components. The split codes use the constructor overload that takes a flag and
 * components, while GST_0 and the IGST codes pass one rate directly.
 */
using System;

namespace ManagerExtensions.India {
	/// <summary>
	/// Component rates are halves of the headline rate, so each pair adds up to it: 18% becomes
	/// CGST 9 plus SGST 9.
	/// </summary>
	public static class TaxCodes {
		/// <summary>
		/// The zero-rate code uses the single-rate form with 0 rather than two zero components.
		/// </summary>
		public static readonly TaxCode GST_0     = new TaxCode (new Guid ("69831b78-192c-4715-9129-9aafa64ccaa3"), Country.India, "GST 0%", 0);
		/// <summary>
		/// 0.125M is a decimal literal, so the two halves of 0.25% are held exactly and sum to
		/// 0.25.
		/// </summary>
		public static readonly TaxCode GST_0_25  = new TaxCode (new Guid ("7da36370-235d-48ee-a5ce-1660a8102ebf"), Country.India, "CGST + SGST 0.25%", true, new TaxComponent ("CGST", 0.125M), new TaxComponent ("SGST", 0.125M));
		public static readonly TaxCode GST_3     = new TaxCode (new Guid ("48565e06-c5be-4e8b-8610-ec44b2a34026"), Country.India, "CGST + SGST 3%", true,    new TaxComponent ("CGST", 1.5M), new TaxComponent ("SGST", 1.5M));
		public static readonly TaxCode GST_5     = new TaxCode (new Guid ("ff0e8c9e-ae08-4689-baef-7e9979cbd43b"), Country.India, "CGST + SGST 5%", true,    new TaxComponent ("CGST", 2.5M), new TaxComponent ("SGST", 2.5M));
		public static readonly TaxCode GST_12    = new TaxCode (new Guid ("b1a06a8e-b84f-4f7f-8c0f-4fae535d24c2"), Country.India, "CGST + SGST 12%", true,  new TaxComponent ("CGST", 6), new TaxComponent ("SGST", 6));
		public static readonly TaxCode GST_18    = new TaxCode (new Guid ("7a1b5359-d919-4b1e-b830-e52ec686c39b"), Country.India, "CGST + SGST 18%", true,  new TaxComponent ("CGST", 9), new TaxComponent ("SGST", 9));
		public static readonly TaxCode GST_28    = new TaxCode (new Guid ("488e249f-220d-4277-98a8-2f01335db583"), Country.India, "CGST + SGST 28%", true,  new TaxComponent ("CGST", 14), new TaxComponent ("SGST", 14));

		/// <summary>
		/// IGST codes carry one rate with no components, and each IGST rate equals the sum of the
		/// matching pair, as IGST_12 at 12 against CGST 6 plus SGST 6.
		/// </summary>
		public static readonly TaxCode IGST_0_25 = new TaxCode (new Guid ("63eba6a3-c913-445b-91f9-44855a7ce102"), Country.India, "IGST 0.25%", 0.25M);
		public static readonly TaxCode IGST_3    = new TaxCode (new Guid ("e3172e58-57e1-4b01-900e-e5fd658c671f"), Country.India, "IGST 3%", 3);
		public static readonly TaxCode IGST_5    = new TaxCode (new Guid ("90675cbb-0d8b-4be8-b4c6-ceb656a4905e"), Country.India, "IGST 5%", 5);
		public static readonly TaxCode IGST_12   = new TaxCode (new Guid ("eb0d7e38-4787-4df4-8cd6-1708c82c91b6"), Country.India, "IGST 12%", 12);
		public static readonly TaxCode IGST_18   = new TaxCode (new Guid ("2b1096b2-d8af-4875-b48f-45faca996fc4"), Country.India, "IGST 18%", 18);
		public static readonly TaxCode IGST_28   = new TaxCode (new Guid ("a7624309-3333-4249-baa4-f4abb5d9b71e"), Country.India, "IGST 28%", 28);

		/// <summary>
		/// Same halving as the SGST family, with UTGST as the second component; the Guids differ,
		/// so these codes stay distinct from the SGST codes with equal rates.
		/// </summary>
		public static readonly TaxCode UTGST_0_25 = new TaxCode (new Guid ("23f960f7-4839-4677-af3e-ec09366a8a51"), Country.India, "CGST + UTGST 0.25%", true, new TaxComponent ("CGST", 0.125M), new TaxComponent ("UTGST", 0.125M));
		public static readonly TaxCode UTGST_3    = new TaxCode (new Guid ("b4d13de0-504e-4e37-9c58-9a76fa104992"), Country.India, "CGST + UTGST 3%", true,    new TaxComponent ("CGST", 1.5M), new TaxComponent ("UTGST", 1.5M));
		public static readonly TaxCode UTGST_5    = new TaxCode (new Guid ("478fc7fe-b86e-4d24-a1d1-843fc389ed9f"), Country.India, "CGST + UTGST 5%", true,    new TaxComponent ("CGST", 2.5M), new TaxComponent ("UTGST", 2.5M));
		public static readonly TaxCode UTGST_12   = new TaxCode (new Guid ("f96d6838-38b1-47bb-9a63-86b683bf102e"), Country.India, "CGST + UTGST 12%", true,  new TaxComponent ("CGST", 6), new TaxComponent ("UTGST", 6));
		public static readonly TaxCode UTGST_18   = new TaxCode (new Guid ("42bbfd9f-51e9-4321-a218-963c8f1878ec"), Country.India, "CGST + UTGST 18%", true,  new TaxComponent ("CGST", 9), new TaxComponent ("UTGST", 9));
		public static readonly TaxCode UTGST_28   = new TaxCode (new Guid ("ecaede5e-1efb-4bae-8451-1ca5ef67024f"), Country.India, "CGST + UTGST 28%", true,  new TaxComponent ("CGST", 14), new TaxComponent ("UTGST", 14));
	}
}
