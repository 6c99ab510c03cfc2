using System;

/// <summary>
/// A sprite: the bundle "ui/texture/&lt;mainId&gt;" and the object "&lt;subId&gt;" in it.
/// </summary>
[Serializable]
public class WCGGSpriteIndex : GarvaFen.ALResIndex
{
}
