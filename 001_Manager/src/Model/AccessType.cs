/*
 * Three access levels; an unset value defaults to NoAccess, which is 0.
 */
namespace Manager.Model {
    public enum AccessType {
        NoAccess = 0,
        CustomAccess = 1,
        FullAccess = 2
    }
}
