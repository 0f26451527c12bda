/*
 * Five fixed Guid identifiers for the account groups Income, Expenses, Assets, Liabilities and
 * Equity, each parsed from a literal string when the class is first used.
 */
using System;

namespace Manager.Model.Enums
{
    public static class ChartOfAccountGroups
    {
        public static Guid Income = new Guid ("95713fac-30d3-42e4-b536-dd7bc4f7a80e");
        public static Guid Expenses = new Guid ("fd003045-876e-439e-b923-1904453f5c30");
        public static Guid Assets = new Guid ("4c05c221-ca57-4c7c-be62-115669302ed4");
        public static Guid Liabilities = new Guid ("ed5a19f6-12c5-45cc-b4b7-4e79f7ef50bc");
        public static Guid Equity = new Guid ("9275ff4c-4cff-41d0-b7b5-f31c783f03d8");
    }
}
