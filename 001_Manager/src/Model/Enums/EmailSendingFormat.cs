/*
 * Two email formats; PlainText is 0 and so is the default value.
 */
namespace Manager.Model.Enums
{
    public enum EmailSendingFormat
    {
        PlainText = 0,
        HTML = 1
    }
}
