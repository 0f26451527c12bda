/*
 * Defines the currency table and the one lookup that reads it. All is built once, on first use of
 * the class, as an array of Currency rows listed alphabetically by ISO code. Each row carries only
 * a key, a decimal-place count and a default rate; the ISO code appears only in the trailing
 * comment and is not data. GetDecimalDigits scans All by Key and returns the matching row's
 * DecimalPlaces, or 2 when nothing matches. Nothing in the class writes to the rows after they are
 * built.
 */
using System;
using System.Linq;

namespace Manager.Model.Master
{
    /// <summary>
    /// The master list of ISO 4217 currencies. Key is stored in records, so it must never change.
    /// DecimalPlaces is the currency's minor unit, and ExchangeRate is a default rate in units per
    /// one US dollar.
    /// </summary>
    public static class Currencies
    {
        /// <summary>
        /// A plain mutable holder with three public fields and no constructor, so each row in All
        /// sets them through an object initializer. Nothing here checks their ranges, such as a
        /// negative place count or a zero rate. Because Currency is a class, All holds references:
        /// a row read from All and then changed stays changed for every later lookup and for every
        /// other reader of that row.
        /// </summary>
        public sealed class Currency
        {
            /// <summary>
            /// GetDecimalDigits compares this with == against its argument and takes the first
            /// equal row, so keys must be unique across All; a later row repeating an earlier key
            /// would never be found. The key is the only link between a stored record and its row
            /// here, since the ISO code in each trailing comment is not data.
            /// </summary>
            public Guid Key;
            /// <summary>
            /// The number of digits after the decimal point for amounts in this currency, and the
            /// value GetDecimalDigits returns. The table uses only 0, 2 and 3. JPY, KRW and XAF
            /// take 0, so their amounts have no fractional part. BHD, KWD and OMR take 3, so an
            /// amount such as 1.234 keeps all three places.
            /// </summary>
            public int DecimalPlaces;
            /// <summary>
            /// A default fixed in code; no other source of rates is read here. Because it counts
            /// units per one US dollar, converting between two currencies goes through the dollar.
            /// For example, 100 EUR at 0.87 is about 114.94 USD, and at 84 INR per dollar that is
            /// about 9655 INR, the same as 100 × 84 / 0.87. USD has a rate of 1, as do BMD, BSD and
            /// PAB.
            /// </summary>
            public decimal ExchangeRate;
        }

        /// <summary>
        /// Row order is alphabetical by ISO code and matters to the lookup only because the first
        /// match wins. A new currency can therefore go in its alphabetical place without disturbing
        /// any stored key. The lookup is a linear scan, so its cost grows with the length of the
        /// table. Some rows share a rate, such as GBP, FKP, GIP and SHP at 0.76, but they stay
        /// separate currencies because their keys differ.
        /// </summary>
        public static Currency[] All = new[]
        {
            new Currency { Key = new Guid("c5e691c3-d60c-4e82-8fd0-ae7eb71e64ec"), DecimalPlaces = 2, ExchangeRate = 3.6725m }, // AED
            new Currency { Key = new Guid("b34be19a-a1e9-4981-a368-d83756f79b8c"), DecimalPlaces = 2, ExchangeRate = 70m }, // AFN
            new Currency { Key = new Guid("4475986d-610b-4750-a9d5-f85ae57e5fc3"), DecimalPlaces = 2, ExchangeRate = 92m }, // ALL
            new Currency { Key = new Guid("51683b77-907a-4b89-800c-d82de03ad77d"), DecimalPlaces = 2, ExchangeRate = 390m }, // AMD
            new Currency { Key = new Guid("d378daf6-27d3-435e-b034-e5619d5933ee"), DecimalPlaces = 2, ExchangeRate = 1.79m }, // ANG
            new Currency { Key = new Guid("59e53dc6-ddae-4904-8dea-a9f74f84c6f0"), DecimalPlaces = 2, ExchangeRate = 910m }, // AOA
            new Currency { Key = new Guid("f7f149fe-f367-48a7-8e03-a968718ed9c6"), DecimalPlaces = 2, ExchangeRate = 1000m }, // ARS
            new Currency { Key = new Guid("97c79ae0-5985-40f5-a768-c0624c1f2c92"), DecimalPlaces = 2, ExchangeRate = 1.52m }, // AUD
            new Currency { Key = new Guid("52b1b446-3822-4d47-9af5-3b07981fb0c9"), DecimalPlaces = 2, ExchangeRate = 1.79m }, // AWG
            new Currency { Key = new Guid("cb11e86b-aa4e-4feb-ad01-6c59c0f9de0e"), DecimalPlaces = 2, ExchangeRate = 1.7m }, // AZN
            new Currency { Key = new Guid("381a939f-f36b-429d-882c-d6a869831078"), DecimalPlaces = 2, ExchangeRate = 1.7m }, // BAM
            new Currency { Key = new Guid("96ece6c4-308b-4e9a-9e63-ff3b08ff38b7"), DecimalPlaces = 2, ExchangeRate = 2m }, // BBD
            new Currency { Key = new Guid("31213f78-9f56-4239-b147-238deebb0e09"), DecimalPlaces = 2, ExchangeRate = 120m }, // BDT
            new Currency { Key = new Guid("4ecddefd-1b16-4ee5-a312-93e00117367f"), DecimalPlaces = 2, ExchangeRate = 1.7m }, // BGN
            new Currency { Key = new Guid("8eb45a18-5a3a-43fb-8917-73b8363e93d2"), DecimalPlaces = 3, ExchangeRate = 0.376m }, // BHD
            new Currency { Key = new Guid("1c88dbe7-4218-4688-bd51-088d21fc158e"), DecimalPlaces = 0, ExchangeRate = 2900m }, // BIF
            new Currency { Key = new Guid("1c31a526-dc33-4fb7-947c-926d5d23ddc4"), DecimalPlaces = 2, ExchangeRate = 1m }, // BMD
            new Currency { Key = new Guid("18e2e885-dbfb-4f72-a240-e02992c25238"), DecimalPlaces = 2, ExchangeRate = 1.34m }, // BND
            new Currency { Key = new Guid("5c6574b5-f8e8-49bc-b3e3-543e919c4d71"), DecimalPlaces = 2, ExchangeRate = 6.91m }, // BOB
            new Currency { Key = new Guid("dcf3cc06-2a60-4899-a9c6-f15a8a67d738"), DecimalPlaces = 2, ExchangeRate = 5.4m }, // BRL
            new Currency { Key = new Guid("3677c866-5b09-45bb-8f92-71c816954c7b"), DecimalPlaces = 2, ExchangeRate = 1m }, // BSD
            new Currency { Key = new Guid("f7b6f803-6446-467e-969b-ec112307467a"), DecimalPlaces = 2, ExchangeRate = 84m }, // BTN
            new Currency { Key = new Guid("08cf877d-4f5f-42d7-bd38-505173722340"), DecimalPlaces = 2, ExchangeRate = 13.5m }, // BWP
            new Currency { Key = new Guid("b981209f-aa08-4c2a-8828-23f83e212898"), DecimalPlaces = 2, ExchangeRate = 3.27m }, // BYN
            new Currency { Key = new Guid("0b27dc1b-af07-4cd0-b8e3-c82bcc6790d7"), DecimalPlaces = 2, ExchangeRate = 2m }, // BZD
            new Currency { Key = new Guid("3082777b-7760-4222-bfc6-c449ab4a2306"), DecimalPlaces = 2, ExchangeRate = 1.37m }, // CAD
            new Currency { Key = new Guid("32768c71-f696-4abf-a8af-547c739618f4"), DecimalPlaces = 2, ExchangeRate = 2850m }, // CDF
            new Currency { Key = new Guid("f6b8eba9-5650-41db-8743-1e35b21d7c0d"), DecimalPlaces = 2, ExchangeRate = 0.88m }, // CHF
            new Currency { Key = new Guid("714e8609-9795-4fbc-90ad-99578b9a2947"), DecimalPlaces = 0, ExchangeRate = 940m }, // CLP
            new Currency { Key = new Guid("fc850137-15ea-49a2-8d1c-4bf6d904c788"), DecimalPlaces = 2, ExchangeRate = 7.2m }, // CNY
            new Currency { Key = new Guid("fc72a48d-2c0d-454a-91ea-97eb8e655d0f"), DecimalPlaces = 2, ExchangeRate = 4100m }, // COP
            new Currency { Key = new Guid("7400446b-c2f6-48c4-8d80-afdc6e2a2b96"), DecimalPlaces = 2, ExchangeRate = 510m }, // CRC
            new Currency { Key = new Guid("a6a4c035-9a77-4481-ab3f-651e83046609"), DecimalPlaces = 2, ExchangeRate = 24m }, // CUP
            new Currency { Key = new Guid("8a6644f8-2980-4f14-b4ac-c7c2355c910d"), DecimalPlaces = 2, ExchangeRate = 96m }, // CVE
            new Currency { Key = new Guid("798bddca-1741-4d3a-b589-0c49f734614d"), DecimalPlaces = 2, ExchangeRate = 23m }, // CZK
            new Currency { Key = new Guid("fbff3a0a-7386-4537-a633-babc20d2c18e"), DecimalPlaces = 0, ExchangeRate = 178m }, // DJF
            new Currency { Key = new Guid("49bd9ca1-43a4-43df-a732-8f4f6a60e473"), DecimalPlaces = 2, ExchangeRate = 6.5m }, // DKK
            new Currency { Key = new Guid("f288930c-d268-48a5-8b35-cd233a89d969"), DecimalPlaces = 2, ExchangeRate = 60m }, // DOP
            new Currency { Key = new Guid("e8111ba0-76d8-435e-9e12-ebac26503c51"), DecimalPlaces = 2, ExchangeRate = 134m }, // DZD
            new Currency { Key = new Guid("073ceb1d-4ac6-43fb-8ffd-d33fbe2d5bc8"), DecimalPlaces = 2, ExchangeRate = 48m }, // EGP
            new Currency { Key = new Guid("0db2ed13-2e8c-4799-a93a-61ef94448997"), DecimalPlaces = 2, ExchangeRate = 15m }, // ERN
            new Currency { Key = new Guid("482d0973-e0b2-471d-990f-1e8f5eaaaf50"), DecimalPlaces = 2, ExchangeRate = 120m }, // ETB
            new Currency { Key = new Guid("d345be6b-4b53-4ae0-aec4-3a4b311532e4"), DecimalPlaces = 2, ExchangeRate = 0.87m }, // EUR
            new Currency { Key = new Guid("e5d31737-ae7f-445c-b8c0-924253e2ed5d"), DecimalPlaces = 2, ExchangeRate = 2.25m }, // FJD
            new Currency { Key = new Guid("561d8435-c939-4b61-8063-5dd9e0a39b7b"), DecimalPlaces = 2, ExchangeRate = 0.76m }, // FKP
            new Currency { Key = new Guid("25eb3307-a35a-47c0-b4e8-be6f330420a0"), DecimalPlaces = 2, ExchangeRate = 0.76m }, // GBP
            new Currency { Key = new Guid("abb3d41e-db39-4cb2-a8b6-c200f5b436e4"), DecimalPlaces = 2, ExchangeRate = 2.7m }, // GEL
            new Currency { Key = new Guid("dbb976ed-3325-4492-bf35-5b8b9ddc01a4"), DecimalPlaces = 2, ExchangeRate = 12m }, // GHS
            new Currency { Key = new Guid("6deab15b-8c33-40bc-910c-22031e1d9d7a"), DecimalPlaces = 2, ExchangeRate = 0.76m }, // GIP
            new Currency { Key = new Guid("12e40b05-7b87-4655-9e28-9765a59ff2cf"), DecimalPlaces = 2, ExchangeRate = 71m }, // GMD
            new Currency { Key = new Guid("edfe3797-2603-4633-aba0-221b7a9b445a"), DecimalPlaces = 0, ExchangeRate = 8600m }, // GNF
            new Currency { Key = new Guid("2a77b049-45d6-4cc9-9aeb-d1b562178601"), DecimalPlaces = 2, ExchangeRate = 7.7m }, // GTQ
            new Currency { Key = new Guid("4384f917-622f-4b20-beb5-8903af7bf159"), DecimalPlaces = 2, ExchangeRate = 209m }, // GYD
            new Currency { Key = new Guid("48692341-39f8-4052-966b-cdd58955836e"), DecimalPlaces = 2, ExchangeRate = 7.8m }, // HKD
            new Currency { Key = new Guid("64a4ef7d-e972-4840-bf3d-a527db9efdcc"), DecimalPlaces = 2, ExchangeRate = 26m }, // HNL
            new Currency { Key = new Guid("fef73ee9-16a1-43e4-a336-a4d570f575ca"), DecimalPlaces = 2, ExchangeRate = 131m }, // HTG
            new Currency { Key = new Guid("af9e5e0a-149f-4021-a601-3445530fd7c6"), DecimalPlaces = 2, ExchangeRate = 350m }, // HUF
            new Currency { Key = new Guid("d4f84c8e-2bc4-48c1-af9b-1a35a914e240"), DecimalPlaces = 2, ExchangeRate = 16000m }, // IDR
            new Currency { Key = new Guid("28306a23-241d-46d5-9f1c-604c841ab2cb"), DecimalPlaces = 2, ExchangeRate = 3.6m }, // ILS
            new Currency { Key = new Guid("4a8cae8d-bdf3-444e-986c-3992add2790b"), DecimalPlaces = 2, ExchangeRate = 84m }, // INR
            new Currency { Key = new Guid("8b5c2921-e6d5-4e7a-9006-a03225198d3c"), DecimalPlaces = 3, ExchangeRate = 1310m }, // IQD
            new Currency { Key = new Guid("c9df1e83-d07c-42f6-afeb-32c9c5ba424e"), DecimalPlaces = 2, ExchangeRate = 42000m }, // IRR
            new Currency { Key = new Guid("9ce4d51b-8a55-4054-bdb5-923fc40c491d"), DecimalPlaces = 0, ExchangeRate = 137m }, // ISK
            new Currency { Key = new Guid("7ec38a14-90d0-4ac1-ac35-fadaf5f76596"), DecimalPlaces = 2, ExchangeRate = 157m }, // JMD
            new Currency { Key = new Guid("fceb6185-0b9a-46c5-9af3-5eba20b63d0b"), DecimalPlaces = 3, ExchangeRate = 0.709m }, // JOD
            new Currency { Key = new Guid("a0a06aa0-ddc3-43a9-b094-e8553f3f376d"), DecimalPlaces = 0, ExchangeRate = 150m }, // JPY
            new Currency { Key = new Guid("4ba97351-0f90-4d01-9034-5b74cba9d493"), DecimalPlaces = 2, ExchangeRate = 129m }, // KES
            new Currency { Key = new Guid("2943d451-c875-42c3-8f2c-9f591dfab23b"), DecimalPlaces = 2, ExchangeRate = 87m }, // KGS
            new Currency { Key = new Guid("e09dd52d-7214-41da-95cd-7ef44403d330"), DecimalPlaces = 2, ExchangeRate = 4050m }, // KHR
            new Currency { Key = new Guid("4b63bb64-18e3-4b39-b378-c1beaddfe942"), DecimalPlaces = 0, ExchangeRate = 428m }, // KMF
            new Currency { Key = new Guid("50fc3919-586b-4a13-a459-9f1eff75c5d5"), DecimalPlaces = 2, ExchangeRate = 900m }, // KPW
            new Currency { Key = new Guid("c117832c-f0dc-4318-b0c1-cc333a6aefc1"), DecimalPlaces = 0, ExchangeRate = 1380m }, // KRW
            new Currency { Key = new Guid("dd69fdf5-e115-4421-9e55-e54a1f270eb7"), DecimalPlaces = 3, ExchangeRate = 0.307m }, // KWD
            new Currency { Key = new Guid("99246319-b1d3-4d03-aac6-c94e8afde8a3"), DecimalPlaces = 2, ExchangeRate = 0.833m }, // KYD
            new Currency { Key = new Guid("3c639d91-76d7-4d2a-b314-754600b60c27"), DecimalPlaces = 2, ExchangeRate = 500m }, // KZT
            new Currency { Key = new Guid("655e1d18-6dab-494c-b332-1ee13d1cff35"), DecimalPlaces = 2, ExchangeRate = 21800m }, // LAK
            new Currency { Key = new Guid("c2edb572-13c9-4199-a92b-3f3bbc07a4f3"), DecimalPlaces = 2, ExchangeRate = 89500m }, // LBP
            new Currency { Key = new Guid("e063fdef-9e57-4d9f-aa59-e1385624b275"), DecimalPlaces = 2, ExchangeRate = 300m }, // LKR
            new Currency { Key = new Guid("1a3419c7-b1ad-41e2-bb34-b260c109faf2"), DecimalPlaces = 2, ExchangeRate = 180m }, // LRD
            new Currency { Key = new Guid("4f9457a5-c1a1-43bc-aa00-69dc9221bcc1"), DecimalPlaces = 2, ExchangeRate = 18m }, // LSL
            new Currency { Key = new Guid("be0ac900-abf4-4dd9-b63d-c847a6d3068a"), DecimalPlaces = 3, ExchangeRate = 4.8m }, // LYD
            new Currency { Key = new Guid("fc0461bd-dba0-4b35-ab30-c17976a0b41b"), DecimalPlaces = 2, ExchangeRate = 9.7m }, // MAD
            new Currency { Key = new Guid("ba847ed0-24d6-484d-b23d-edbd92202bf0"), DecimalPlaces = 2, ExchangeRate = 17.8m }, // MDL
            new Currency { Key = new Guid("d2c73c04-3e2d-4797-854b-5ba62ff75816"), DecimalPlaces = 2, ExchangeRate = 4600m }, // MGA
            new Currency { Key = new Guid("1d49a973-cada-4147-b05f-a68ea8ba4fac"), DecimalPlaces = 2, ExchangeRate = 54m }, // MKD
            new Currency { Key = new Guid("5d53b606-e27c-4d58-a374-fb253ca489d8"), DecimalPlaces = 2, ExchangeRate = 2100m }, // MMK
            new Currency { Key = new Guid("914a4c4e-ce60-4f5d-8660-3862e0479aef"), DecimalPlaces = 2, ExchangeRate = 3400m }, // MNT
            new Currency { Key = new Guid("a31bd017-0ddd-46e4-a322-e8bbf20a61be"), DecimalPlaces = 2, ExchangeRate = 8m }, // MOP
            new Currency { Key = new Guid("bf5ee7dd-a7ac-4aa4-b4c5-ebf7449786a6"), DecimalPlaces = 2, ExchangeRate = 40m }, // MRU
            new Currency { Key = new Guid("f6c67104-875f-4435-a4ce-2aff0c758d35"), DecimalPlaces = 2, ExchangeRate = 46m }, // MUR
            new Currency { Key = new Guid("a124c71b-9f1e-42bf-8968-9be0810c4c27"), DecimalPlaces = 2, ExchangeRate = 15.4m }, // MVR
            new Currency { Key = new Guid("7a417aec-352c-4869-a47b-93bd874a5c5d"), DecimalPlaces = 2, ExchangeRate = 1730m }, // MWK
            new Currency { Key = new Guid("0111d7a8-4d9d-4a35-b5e7-57c308a08927"), DecimalPlaces = 2, ExchangeRate = 18.5m }, // MXN
            new Currency { Key = new Guid("0a9dd6ae-ae59-4dac-af8b-2031e2b2323d"), DecimalPlaces = 2, ExchangeRate = 4.4m }, // MYR
            new Currency { Key = new Guid("46db434d-c0fb-4fdd-b354-3fe956ee2c73"), DecimalPlaces = 2, ExchangeRate = 63.9m }, // MZN
            new Currency { Key = new Guid("0d0805c1-348b-49c1-b21a-9fcaf622b50f"), DecimalPlaces = 2, ExchangeRate = 18m }, // NAD
            new Currency { Key = new Guid("1451f259-7ce1-493c-9ab5-84b90eb02250"), DecimalPlaces = 2, ExchangeRate = 1550m }, // NGN
            new Currency { Key = new Guid("b9f5c5be-cbdd-4168-a03a-ea1d2ff62b62"), DecimalPlaces = 2, ExchangeRate = 36.8m }, // NIO
            new Currency { Key = new Guid("7114e63e-1f27-46a4-806f-da61b5ac8b9a"), DecimalPlaces = 2, ExchangeRate = 10.8m }, // NOK
            new Currency { Key = new Guid("f3714553-2a4b-45da-86bc-3c5a5ea4370d"), DecimalPlaces = 2, ExchangeRate = 135m }, // NPR
            new Currency { Key = new Guid("e94f7454-e909-4360-b8ba-94f0a50681ce"), DecimalPlaces = 2, ExchangeRate = 1.7m }, // NZD
            new Currency { Key = new Guid("6e845ff9-7d0e-4ea1-89a8-4019cecff3f3"), DecimalPlaces = 3, ExchangeRate = 0.385m }, // OMR
            new Currency { Key = new Guid("16048ce1-9bf7-44c4-bc1a-9cf4b0ba1c7c"), DecimalPlaces = 2, ExchangeRate = 1m }, // PAB
            new Currency { Key = new Guid("e72ed6e5-bd2b-41c9-bab8-1f33dac31f03"), DecimalPlaces = 2, ExchangeRate = 3.7m }, // PEN
            new Currency { Key = new Guid("fafe2e5c-e1b8-429e-b5fc-c23975b50269"), DecimalPlaces = 2, ExchangeRate = 4m }, // PGK
            new Currency { Key = new Guid("ac4cce78-11ed-45b8-8c69-cf4b3bcb5c31"), DecimalPlaces = 2, ExchangeRate = 57m }, // PHP
            new Currency { Key = new Guid("0f4231f4-7e3c-478c-9626-9cc9dc050cc9"), DecimalPlaces = 2, ExchangeRate = 280m }, // PKR
            new Currency { Key = new Guid("fe68ff32-3c57-4050-a68c-b9290b4fb828"), DecimalPlaces = 2, ExchangeRate = 3.7m }, // PLN
            new Currency { Key = new Guid("7255866b-2d39-4ee2-8fa8-e4f89fb3efbf"), DecimalPlaces = 0, ExchangeRate = 7800m }, // PYG
            new Currency { Key = new Guid("51fb02ad-59ef-4e02-a9ac-a8f0b213c29f"), DecimalPlaces = 2, ExchangeRate = 3.64m }, // QAR
            new Currency { Key = new Guid("d0171b83-ed53-4855-a418-ff06c03141cc"), DecimalPlaces = 2, ExchangeRate = 4.4m }, // RON
            new Currency { Key = new Guid("3c5c9424-1644-4f21-8855-9244c36e8ba6"), DecimalPlaces = 2, ExchangeRate = 102m }, // RSD
            new Currency { Key = new Guid("0d135cf0-5e39-4475-9804-6a3e59ba1785"), DecimalPlaces = 2, ExchangeRate = 90m }, // RUB
            new Currency { Key = new Guid("bc9b3519-b5b9-4ae7-94ce-6460f698c5f1"), DecimalPlaces = 0, ExchangeRate = 1400m }, // RWF
            new Currency { Key = new Guid("39c88c5b-aaac-43dd-933e-1011477a040f"), DecimalPlaces = 2, ExchangeRate = 3.75m }, // SAR
            new Currency { Key = new Guid("0cc72433-4955-43e4-9e17-892e98bf112f"), DecimalPlaces = 2, ExchangeRate = 8.4m }, // SBD
            new Currency { Key = new Guid("b4ffab14-5776-49a4-a24d-9c6ca664fc6f"), DecimalPlaces = 2, ExchangeRate = 14m }, // SCR
            new Currency { Key = new Guid("096e2981-daab-4c07-a208-5107a5c3b8b7"), DecimalPlaces = 2, ExchangeRate = 600m }, // SDG
            new Currency { Key = new Guid("0077e9e2-e30c-45bc-bd11-0d51ed17c9e2"), DecimalPlaces = 2, ExchangeRate = 10.5m }, // SEK
            new Currency { Key = new Guid("f56eed1f-3a95-4e45-947d-654803af8d7e"), DecimalPlaces = 2, ExchangeRate = 1.34m }, // SGD
            new Currency { Key = new Guid("927e837a-2ff9-45bd-9953-d435e69f9cff"), DecimalPlaces = 2, ExchangeRate = 0.76m }, // SHP
            new Currency { Key = new Guid("04db77b2-eedb-4c43-83a3-b8aa16e8d958"), DecimalPlaces = 2, ExchangeRate = 22.5m }, // SLE
            new Currency { Key = new Guid("f98480e9-b33e-48e3-97f8-6f4df879f2a2"), DecimalPlaces = 2, ExchangeRate = 571m }, // SOS
            new Currency { Key = new Guid("66f69199-9608-4c2b-b59e-d4ba05857393"), DecimalPlaces = 2, ExchangeRate = 37m }, // SRD
            new Currency { Key = new Guid("2dcbcf61-5b49-44d2-bca9-c7ace68dfe28"), DecimalPlaces = 2, ExchangeRate = 4500m }, // SSP
            new Currency { Key = new Guid("acd25fdd-36dd-4dc2-be9a-e4b31c7ea807"), DecimalPlaces = 2, ExchangeRate = 22m }, // STN
            new Currency { Key = new Guid("bed9e5d6-ad00-44b3-8e5f-469399dc1839"), DecimalPlaces = 2, ExchangeRate = 8.75m }, // SVC
            new Currency { Key = new Guid("e2094a98-2292-4a89-8acc-580ff0e047d9"), DecimalPlaces = 2, ExchangeRate = 13000m }, // SYP
            new Currency { Key = new Guid("32cc47ef-e509-4a51-9a44-a0e5c9953209"), DecimalPlaces = 2, ExchangeRate = 18m }, // SZL
            new Currency { Key = new Guid("386e2d61-cec1-405c-b2d3-ccdf42672c24"), DecimalPlaces = 2, ExchangeRate = 34m }, // THB
            new Currency { Key = new Guid("bb95ac78-3ed1-4d47-a02c-e4eb25a49f95"), DecimalPlaces = 2, ExchangeRate = 10.9m }, // TJS
            new Currency { Key = new Guid("901afc22-7276-4903-8bff-0f193b050f22"), DecimalPlaces = 2, ExchangeRate = 3.5m }, // TMT
            new Currency { Key = new Guid("aad4d665-4651-4473-b268-7af924d2b94a"), DecimalPlaces = 3, ExchangeRate = 3.1m }, // TND
            new Currency { Key = new Guid("7d2edc35-b75e-4b4e-aa83-346b2eefd021"), DecimalPlaces = 2, ExchangeRate = 2.4m }, // TOP
            new Currency { Key = new Guid("3973d9c0-42c0-4bc0-9ccb-e59fcb8f506e"), DecimalPlaces = 2, ExchangeRate = 34m }, // TRY
            new Currency { Key = new Guid("89b8d211-3feb-4728-9171-5f645847f0c8"), DecimalPlaces = 2, ExchangeRate = 6.8m }, // TTD
            new Currency { Key = new Guid("dfebf0ce-92b3-4a68-ba60-40342c44e516"), DecimalPlaces = 2, ExchangeRate = 32m }, // TWD
            new Currency { Key = new Guid("4779f98c-dc7c-424d-9259-731d5f572055"), DecimalPlaces = 2, ExchangeRate = 2600m }, // TZS
            new Currency { Key = new Guid("f12d709c-085e-47c9-a096-2dd6ea4c0525"), DecimalPlaces = 2, ExchangeRate = 41m }, // UAH
            new Currency { Key = new Guid("f7f49c7b-b31f-4f0e-9e78-c56df8c3e810"), DecimalPlaces = 0, ExchangeRate = 3700m }, // UGX
            new Currency { Key = new Guid("a76520ae-49b8-47cc-a3f0-8fc0b7493e02"), DecimalPlaces = 2, ExchangeRate = 1m }, // USD
            new Currency { Key = new Guid("28a8609a-eba4-4866-aea0-42ac26c0a113"), DecimalPlaces = 2, ExchangeRate = 40m }, // UYU
            new Currency { Key = new Guid("aec42124-8f31-4048-bdd1-7df06638474a"), DecimalPlaces = 2, ExchangeRate = 12800m }, // UZS
            new Currency { Key = new Guid("72c7f877-c2d2-433f-b025-da02c6fc3e13"), DecimalPlaces = 2, ExchangeRate = 36m }, // VES
            new Currency { Key = new Guid("3e02e930-9d0d-43e9-b945-8eefe42602be"), DecimalPlaces = 0, ExchangeRate = 25000m }, // VND
            new Currency { Key = new Guid("59bd400b-bf41-4735-a41b-62f9622e0ffe"), DecimalPlaces = 0, ExchangeRate = 119m }, // VUV
            new Currency { Key = new Guid("80cc62e7-292b-47ac-b27f-f75d3901aa55"), DecimalPlaces = 2, ExchangeRate = 2.8m }, // WST
            new Currency { Key = new Guid("9c3fd863-acda-4867-9e8a-da445a9af56f"), DecimalPlaces = 0, ExchangeRate = 570m }, // XAF
            new Currency { Key = new Guid("2e18d5ad-654a-434d-ad8f-10c9c99206fc"), DecimalPlaces = 2, ExchangeRate = 2.7m }, // XCD
            new Currency { Key = new Guid("1b818e06-94bf-47a7-8af4-ae1c6ef87d0d"), DecimalPlaces = 0, ExchangeRate = 570m }, // XOF
            new Currency { Key = new Guid("98591bc5-c669-4c0a-b181-b5fd22be0d44"), DecimalPlaces = 0, ExchangeRate = 104m }, // XPF
            new Currency { Key = new Guid("9601cf0b-d3fc-4b25-824d-03497b81212c"), DecimalPlaces = 2, ExchangeRate = 250m }, // YER
            new Currency { Key = new Guid("0ee32d6b-1d6d-4793-8799-e7f6700fca94"), DecimalPlaces = 2, ExchangeRate = 18m }, // ZAR
            new Currency { Key = new Guid("f29244af-1ea4-45cc-aae2-c7a0c80bfe9e"), DecimalPlaces = 2, ExchangeRate = 26m }, // ZMW
            new Currency { Key = new Guid("ff6c97e2-3f56-4110-b173-acf8eccfeb05"), DecimalPlaces = 2, ExchangeRate = 13m }, // ZWL
        };

        /// <summary>
        /// Gives 2 for no currency or one missing from the list.
        /// </summary>
        public static int GetDecimalDigits(Guid? currency)
        {
            // A null argument short-circuits to a null row without scanning. Otherwise
            // FirstOrDefault walks All from the start and returns the first row whose Key equals
            // the value, or null when none does. For example, the JPY key finds its row, while a
            // key absent from the table yields null.
            Currency c = currency.HasValue ? All.FirstOrDefault(x => x.Key == currency.Value) : null;
            // A null row, from either a null argument or an unknown key, gives 2, the same value
            // most rows hold. So GetDecimalDigits(null) is 2, the JPY key gives 0 and the KWD key
            // gives 3. Because the fallback equals the commonest value, a caller cannot tell from
            // the result whether an unknown key was passed or a real two-place currency.
            return c != null ? c.DecimalPlaces : 2;
        }
    }
}
