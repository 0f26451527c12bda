/*
 * Two periods declared on one line; Month is 0 and Week is 1.
 */
namespace Manager.Model.Enums
{
    public enum Period
    {
        Month = 0, Week = 1
    }
}
