/*
 * Lists AI trigger kinds as sbyte tags with values 0 to 11, where NONE is the zero default.
 */
namespace SLGGame.RefData
{
    public enum EnumAITriggerType : sbyte
    {
        NONE = 0,
        SELF_TRIGGER = 1,
        SET_AI_V = 2,
        CHG_AI_VALUE = 3,
        START_TIMER = 4,
        START_OP = 5,
        SPECIAL = 6,
        SELF_EFFECT = 7,
        PRINT = 8,
        SHOW_NOTICE = 9,
        SHOW_SINGLE_NOTICE = 10,
        SOUND_PLAY = 11,
    }
}
