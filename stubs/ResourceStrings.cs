// Stand-in for the program's hidden-string table. The texts behind the ids are not in these
// sources and are not recovered here: this decodes nothing and gives back each id as its decimal
// text, so every caller goes on running (a path, registry key or class id built from it simply
// finds nothing).

using System.Globalization;

internal static class ResourceStrings
{
    public static string GetString(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
