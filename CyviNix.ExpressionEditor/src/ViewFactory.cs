/*
 * Hands out the expression editor's views and controls, choosing on each call between local
 * default classes and objects produced by a separately loaded assembly. When
 * QueryBuilder.UseDevExpressControls is true, each factory method looks up a parameterless method
 * of the same name on the type from DevExpressType, invokes it and casts the result to the
 * requested interface. Otherwise it returns a new local implementation. DevExpressType loads that
 * assembly lazily on first use, and every failure in the lookup path comes back as a
 * QueryBuilderException.
 */
using CyviNix.SyveVio;
using System;
using System.IO;
using System.Reflection;

internal static class ViewFactory
{
    /// <summary>
    /// Cached result of the lazy load; it stays null if the assembly lacks the named type, so the
    /// next read of DevExpressType loads again.
    /// </summary>
    private static Type _devExpressType;
    public static Type DevExpressType
    {
        get
        {
            // Only a null cache triggers loading, so a type assigned through the setter is used
            // without touching the file system.
            if (_devExpressType is null)
            {
                try
                {
                    // The assembly is resolved from the application's base directory, not the
                    // working directory; a missing or unloadable file throws here and is rewrapped
                    // below.
                    Assembly assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyveVio.DevExpressControlFactory.dll"));
                    if (!(assembly is null))
                        _devExpressType = assembly.GetType("CyviNix.SyveVio.DevExpressControlFactory");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Failed to load 'SyveVio.DevExpressControlFactory.dll'! - " + ex.Message, ex);
                }
            }

            // This can be null when the type name is not found; the GetMethod call in the factory
            // methods then throws, and their catch wraps that exception.
            return _devExpressType;
        }

        // Lets callers supply the factory type directly, replacing any cached value.
        set => _devExpressType = value;
    }

    public static IExpressionEditorView GetExpressionEditorView()
    {
        // The flag is read on every call, so changing it affects the next view created.
        if (QueryBuilder.UseDevExpressControls)
        {
            try
            {
                // Invoke with a null target and no arguments succeeds only if the found method is
                // static and takes no parameters.
                MethodInfo _method = DevExpressType.GetMethod("GetExpressionEditorView");
                if (!(_method is null))
                    return (IExpressionEditorView)_method.Invoke(null, null);

                // This throw sits inside the try, so the catch below wraps it again; the final
                // message is the load-failure text followed by this one.
                throw new QueryBuilderException("'ExpressionEditor' method with 'ExpressionEditor2' dependency was not found!");
            }
            catch (Exception ex)
            {
                // Catches everything in the block, including an InvalidCastException when the
                // returned object does not implement the interface.
                throw new QueryBuilderException("ExpressionEditor2 failed to load: " + ex.Message, ex);
            }
        }

        // This is the default path when the flag is off; each call builds a fresh form.
        return new ExpressionEditorForm();
    }

    public static IHScrollBar GetHScrollBar()
    {
        if (QueryBuilder.UseDevExpressControls)
        {
            try
            {
                MethodInfo _method = DevExpressType.GetMethod("GetHScrollBar");
                if (!(_method is null))
                    return (IHScrollBar)_method.Invoke(null, null);

                throw new QueryBuilderException("'HScrollBar' method with 'ExpressionEditor2' dependency was not found!");
            }
            catch (Exception ex)
            {
                throw new QueryBuilderException("ExpressionEditor2 failed to load: " + ex.Message, ex);
            }
        }

        // Each call creates a new adapter, and instances are not shared between callers.
        return new HorizontalScrollBarAdapter();
    }

    public static IVScrollBar GetVScrollBar()
    {
        if (QueryBuilder.UseDevExpressControls)
        {
            try
            {
                MethodInfo _method = DevExpressType.GetMethod("GetVScrollBar");
                if (!(_method is null))
                    return (IVScrollBar)_method.Invoke(null, null);

                throw new QueryBuilderException("'VScrollBar' method with 'ExpressionEditor2' dependency was not found!");
            }
            catch (Exception ex)
            {
                throw new QueryBuilderException("ExpressionEditor2 failed to load: " + ex.Message, ex);
            }
        }

        // This is the local vertical counterpart, also created anew per call.
        return new VerticalScrollBarAdapter();
    }

    public static ISimpleButton GetOperatorButton()
    {
        if (QueryBuilder.UseDevExpressControls)
        {
            try
            {
                MethodInfo _method = DevExpressType.GetMethod("GetOperatorButton");
                if (!(_method is null))
                    return (ISimpleButton)_method.Invoke(null, null);

                throw new QueryBuilderException("'SimpleButton' method with 'ExpressionEditor2' dependency was not found!");
            }
            catch (Exception ex)
            {
                throw new QueryBuilderException("ExpressionEditor2 failed to load: " + ex.Message, ex);
            }
        }

        // The local button is returned whenever external controls are disabled.
        return new SimpleButton();
    }

    public static IExpressionEditorSettingsView GetExpressionEditorSettingsView()
    {
        if (QueryBuilder.UseDevExpressControls)
        {
            try
            {
                MethodInfo _method = DevExpressType.GetMethod("GetExpressionEditorSettingsView");
                if (!(_method is null))
                    return (IExpressionEditorSettingsView)_method.Invoke(null, null);

                throw new QueryBuilderException("'ExpressionEditorSettings' method with 'ExpressionEditor2' dependency was not found!");
            }
            catch (Exception ex)
            {
                throw new QueryBuilderException("ExpressionEditor2 failed to load: " + ex.Message, ex);
            }
        }

        // The default settings view is used when the flag is off.
        return new DefaultExpressionEditorSettingsView();
    }

    public static IFindAndReplaceView GetFindAndReplaceView()
    {
        if (QueryBuilder.UseDevExpressControls)
        {
            try
            {
                MethodInfo _method = DevExpressType.GetMethod("GetFindAndReplaceView");
                if (!(_method is null))
                    return (IFindAndReplaceView)_method.Invoke(null, null);

                throw new QueryBuilderException("'FindAndReplace' method with 'ExpressionEditor2' dependency was not found!");
            }
            catch (Exception ex)
            {
                throw new QueryBuilderException("ExpressionEditor2 failed to load: " + ex.Message, ex);
            }
        }

        // The default find-and-replace view is created per call, like the other local fallbacks.
        return new DefaultFindAndReplaceView();
    }
}
