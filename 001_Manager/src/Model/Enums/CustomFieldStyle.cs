/*
 * Four field styles numbered 0 to 3; an unset value means SingleLineText.
 */
namespace Manager.Model.Enums
{
    public enum CustomFieldStyle
    {
        SingleLineText = 0,
        ParagraphText = 1,
        DropdownList = 2,
        Image = 3
    }
}
