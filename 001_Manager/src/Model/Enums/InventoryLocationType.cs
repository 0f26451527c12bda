/*
 * Three location kinds numbered 0 to 2, which default to InventoryOnHand.
 */
namespace Manager.Model.Enums
{
    public enum InventoryLocationType
    {
        InventoryOnHand = 0,
        Customer = 1,
        Supplier = 2
    }
}
