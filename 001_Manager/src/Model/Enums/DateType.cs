/*
 * Two date choices; zero is the default and selects Today rather than Custom.
 */
namespace Manager.Model.Enums
{
    public enum DateType
    {
        Today = 0,
        Custom = 1
    }
}
