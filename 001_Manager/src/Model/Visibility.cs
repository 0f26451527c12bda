/*
 * Two visibility states; Visible is 0, so an unset value reads as Visible.
 */
namespace Manager.Model {
    public enum Visibility {
        Visible = 0,
        Hidden = 1
    }
}
