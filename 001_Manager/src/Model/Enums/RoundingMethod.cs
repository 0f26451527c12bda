/*
 * Three rounding methods numbered 0 to 2; None, at 0, is the default.
 */
namespace Manager.Model.Enums
{
    public enum RoundingMethod
    {
        None = 0,
        RoundToNearest = 1,
        RoundDown = 2
    }
}
