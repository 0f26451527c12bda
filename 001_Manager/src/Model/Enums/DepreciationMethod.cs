/*
 * Three depreciation methods numbered 0 to 2, with Manual as the default.
 */
namespace Manager.Model.Enums
{
    public enum DepreciationMethod
    {
        Manual = 0,
        StraightLine = 1,
        DecliningBalance = 2
    }
}
