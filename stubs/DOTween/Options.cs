// Stand-in for the DG.Tweening.Plugins.Options namespace, which src names in a using line only.
namespace DG.Tweening.Plugins.Options { }
