using System;

namespace Manager.Model
{
    /// <summary>
    /// Keys of the built-in inventory items. A key is stored in invoice lines, so it must never
    /// change.
    /// </summary>
    public static class InBuiltInventoryItems
    {
        public static Guid FreightIn = new Guid("0f2f5df9-80f9-48ed-9c91-4a3f43a1b722");
    }
}
