/*
 * Artifact view kinds stored as int: None, Force, Upgrade (0–2).
 */
namespace SLGGame
{
    public enum ArtifactViewType : int
    {
        None,
        Force,
        Upgrade
    }
}
