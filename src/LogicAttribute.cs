/*
 * Entitas context attribute naming the "Logic" context for marked components.
 */
using Entitas.CodeGeneration.Attributes;

public sealed class LogicAttribute : ContextAttribute {
    public LogicAttribute() : base("Logic") {
    }
}
