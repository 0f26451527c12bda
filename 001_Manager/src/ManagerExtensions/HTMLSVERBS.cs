/*
 * Two enums with explicit integer values; each one defaults to its zero member.
 */
namespace ManagerExtensions
{
    public enum Enctype {
        applicationxwwwformurlencoded = 0,
        multipartformdata = 1,
        textplain = 2,
    }
    public enum TableRules {
        None = 0,
        Groups = 1,
        Rows = 2,
        Cols = 3,
        All = 4,
    }
}
