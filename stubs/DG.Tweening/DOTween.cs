// Stand-in for the DOTween namespace DG.Tweening (library not available here): the project only names
// it in a using directive, so the namespace just has to exist.
namespace DG.Tweening
{
    internal static class Placeholder
    {
    }
}
