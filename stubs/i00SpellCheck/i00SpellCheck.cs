// Stand-in for the i00SpellCheck library, which no package registry serves. nsiAGIStrings.cs
// imports its namespace and calls nothing from it, so the namespace is all this file declares.
namespace i00SpellCheck
{
    internal static class NamespaceStandIn
    {
    }
}
