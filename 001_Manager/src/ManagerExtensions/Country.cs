namespace ManagerExtensions
{
    /// <summary>
    /// Countries that have built-in tax codes.
    /// </summary>
    public enum Country
    {
        India = 0,
        SriLanka = 1,
        Greece = 2,
    }
}
