// Stand-in for the licence server, which can't be had here. It refuses every code, so no copy
// is ever registered through it.
namespace BestNotes
{
    /// <summary>
    /// Stand-in licence server: refuses every code.
    /// </summary>
    internal static class LicenceServer
    {
        public static bool Accepts(string code)
        {
            return false;
        }
    }
}
