/*
 * Three field sizes numbered 0 to 2, which default to Small when unset.
 */
namespace Manager.Model.Enums
{
    public enum CustomFieldSize
    {
        Small = 0,
        Medium = 1,
        Large = 2
    }
}
