/*
 * A rounding switch where Off is 0, so an unset value means Off.
 */
namespace Manager.Model.Enums
{
    public enum Rounding
    {
        Off = 0,
        On = 1
    }
}
