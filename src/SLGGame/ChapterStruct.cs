/*
 * Chapter key pairing a chapter id with its dungeon type.
 */
namespace SLGGame
{
public struct ChapterStruct
{
    public int chapterId;
    public SLGGame.RefData.EnumDungeonsType adventureType;
}
}
