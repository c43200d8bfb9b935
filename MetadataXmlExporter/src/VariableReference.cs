/*
 * Renders the FromVar text node through the default chain; alias rendering and result collection
 * come from SqlNode unchanged.
 */
using System.Reflection;

internal class VariableReference : SqlNode
{                
    public CasedTextNode FromVar;

    internal VariableReference(DataSession context) : base(context) {}

    protected override void RegisterFields(FieldRegistry registry)
    {
        base.RegisterFields(registry);
        registry.AddField(typeof(VariableReference).GetField(StringDecoder.Decode("", 61867), SqlHelpers.InstanceMembers));
    }

    #region element
    internal override void Emit(TextEmitter emitter, RunnerOptions options)
    {
        RenderChainDefault(FromVar, emitter, options);
    }
    #endregion
}
