/*
 * Callback with a logic entity, an FP value and an FP coefficient.
 */
using TrueSync;

public interface IValocityListener
{
    void OnValocity(LogicEntity entity, FP Value, FP Coefficient);
}
