namespace SLGGame
{
    /// <summary>The side a dialogue line's speaker stands on: the player's (left) or the other's.</summary>
    public enum DialogueShowPosType
    {
        Left = 0,
        Right = 1,
    }
}
