// Stand-in for the DOTween tweening library, which no registry serves: Magnet.cs only names its
// namespace in a using, so the namespace is all there is.
namespace DG.Tweening { }
