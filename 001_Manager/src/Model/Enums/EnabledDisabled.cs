/*
 * Enabled is 0, so an unset value reads as Enabled, not Disabled.
 */
namespace Manager.Model.Enums
{
    public enum EnabledDisabled
    {
        Enabled = 0,
        Disabled = 1
    }
}
