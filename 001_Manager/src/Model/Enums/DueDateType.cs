/*
 * Two due date kinds, By at 0 and Net at 1; By is the default.
 */
namespace Manager.Model.Enums
{
    public enum DueDateType
    {
        By = 0,
        Net = 1
    }
}
