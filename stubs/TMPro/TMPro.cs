// Stand-in for the TextMeshPro namespace (library not available here): the project only names it in a
// using directive, so the namespace just has to exist.
namespace TMPro
{
    internal static class Placeholder
    {
    }
}
