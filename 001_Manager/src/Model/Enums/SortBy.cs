/*
 * Two sort keys; Total is 0 and so is the default.
 */
namespace Manager.Model.Enums
{
    public enum SortBy
    {
        Total = 0,
        Name = 1
    }
}
