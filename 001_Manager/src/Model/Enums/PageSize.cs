/*
 * Two page sizes; A4 is 0 and so is the default.
 */
namespace Manager.Model.Enums
{
    public enum PageSize
    {
        A4 = 0,
        Letter = 1
    }
}
