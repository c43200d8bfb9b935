/*
 * Component that hands rendering and change handling to an optional extender object, chosen from
 * the session connection's type mapping. EnsureExtender runs at construction and on each OnChanged
 * notification; it creates, keeps or replaces the extender so that it matches the mapped type.
 * Render brackets output between the emitter's changed and refreshed events, then routes to the
 * extender or to RenderCore. NotifyExtenders tries a change on a clone and copies it back only
 * when the change is accepted.
 */
using System;

internal class ExtendableComponent : ExtenderBase
{
    public ExtenderBase fExtender;

    public ExtenderBase Extender
    {
        get
        {
            return fExtender;
        }
        set
        {
            fExtender = value;
        }
    }

    public ExtendableComponent(DataSession session) : base(session)
    {
        this.EnsureExtender();
        this.Context.RegisterListener(this);
    }

    internal void Detach()
    {
        // Unregister before Dispose, because Dispose clears the session that Context returns.
        this.Context.UnregisterListener(this);
        base.Dispose();
    }

    internal virtual void OnChanged(object obj)
    {
        this.EnsureExtender();
    }

    internal ExtendableComponent CloneFor(DataSession session)
    {
        return (ExtendableComponent)base.Clone(session);
    }

    protected override void RegisterFields(FieldRegistry fieldList)
    {
        base.RegisterFields(fieldList);
        fieldList.AddField(typeof(ExtendableComponent).GetField("InitNode", SqlHelpers.InstanceMembers));
    }

    protected void EnsureExtender()
    {
        // After Dispose the field registry is null, so a disposed component leaves its extender
        // untouched.
        if (!this.IsInitialized())
        {
            return;
        }

        Type type = null;
        if (this.Context.Connection != null)
        {
            type = this.Context.Connection.FindMappedType(this.GetType(), true);
        }

        // With no connection or no mapped type the extender is cleared, and Render falls back to
        // RenderCore.
        if (type == null)
        {
            this.fExtender = null;
            return;
        }

        if (this.Extender == null)
        {
            this.fExtender = (ExtenderBase)TreeNode2.CreateExtender(type, this.Context);
            return;
        }

        if (this.Extender.GetType() == type)
        {
            return;
        }

        // When the mapped type differs from the current extender's type, a new extender is built
        // and takes its state from the old one.
        ExtenderBase previous = this.fExtender;
        this.fExtender = (ExtenderBase)TreeNode2.CreateExtender(type, this.Context);
        this.fExtender.CopyFrom(previous);
    }

    internal virtual bool TryApplyChange(ExtendableComponent item, object change)
    {
        return false;
    }

    internal virtual void Render(TextEmitter emitter, RunnerOptions options)
    {
        emitter.RaiseChanged(this);
        try
        {
            if (this.fExtender != null)
            {
                this.fExtender.RenderComponent(this, emitter, options);
                return;
            }
            this.RenderCore(emitter, options);
        }
        finally
        {
            // This runs even if rendering throws, so every RaiseChanged is paired with a
            // RaiseRefreshed.
            emitter.RaiseRefreshed(this);
        }
    }

    internal virtual void RenderCore(TextEmitter emitter, RunnerOptions options)
    {
    }

    internal string RenderToString(TextEmitter emitter)
    {
        emitter.BeginDocument();
        try
        {
            this.Render(emitter, emitter.Header);
        }
        finally
        {
            emitter.EndDocument();
        }
        return emitter.Result;
    }

    internal void NotifyExtenders(object change)
    {
        // The change is tried on a copy, so a rejected change leaves this component as it was.
        // Without an extender, TryApplyChange decides, and the version here returns false, so
        // nothing is copied back.
        ExtendableComponent copy = this.CloneFor(this.Context);
        if (this.Extender != null)
        {
            if (this.Extender.CanExtend(copy, change))
            {
                this.CopyFrom(copy);
            }
        }
        else if (this.TryApplyChange(copy, change))
        {
            this.CopyFrom(copy);
        }
    }
}
