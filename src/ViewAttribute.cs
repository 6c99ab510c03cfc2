/*
 * Tags component classes as belonging to the View context.
 */
using Entitas.CodeGeneration.Attributes;

public sealed class ViewAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public ViewAttribute() : base("View") {
    }
}
