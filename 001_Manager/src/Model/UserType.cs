/*
 * Two user kinds; Administrator is 0, so an unset value means Administrator.
 */
namespace Manager.Model
{
    public enum UserType
    {
        Administrator = 0,
        Restricted = 1
    }
}
