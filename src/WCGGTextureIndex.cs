using System;

/// <summary>
/// A texture: the bundle "ui/texture/&lt;mainId&gt;" and the object "&lt;subId&gt;" in it.
/// </summary>
[Serializable]
public class WCGGTextureIndex : GarvaFen.ALResIndex
{
}
