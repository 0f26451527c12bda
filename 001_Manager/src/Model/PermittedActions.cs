/*
 * Higher values permit fewer actions: 0 allows all four, while 3 allows View only.
 */
namespace Manager.Model {
    public enum PermittedActions {
        ViewCreateUpdateDelete = 0,
        ViewCreateUpdate = 1,
        ViewCreate = 2,
        View = 3 
    }
}
