/*
 * Provides an abstract div-rendering base for SyveVio web controls, exposing a text direction
 * setting and a cached assembly version string. At init, pre-render and render it calls Verify,
 * which runs only when the control or an ancestor is hosted in a designer. Verify loads a
 * system-directory assembly, invokes its Verify method and caches success in a per-instance flag.
 */
using System;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Reflection;
using CyviNix.SyveVio.Web;

namespace CyviNix.SyveVio.Web.Control
{
  /// <summary>
  /// Represents the base class for all SyveVio ASP.NET controls.
  /// </summary>
  public abstract class BaseControl : WebControl
  {
    private static string version;
    private bool _isVerified;

    [Category("Layout"), DefaultValue(ContentDirection.NotSet)]
    public virtual ContentDirection Direction
    {
      get
      {
        // ControlStyle is read only once the style exists, so the getter never creates one; before
        // that it returns NotSet even when ViewState holds a value.
        if (ControlStyleCreated) 
        {
          PanelStyle style = ControlStyle as PanelStyle;
          if (style != null) 
            return style.Direction; 
          object savedDirection = ViewState["Direction"];
          if (savedDirection != null)
            return (ContentDirection) savedDirection;
        }
        return ContentDirection.NotSet;
      }

      set
      {
        // Reading ControlStyle here creates the style if needed; a PanelStyle stores the value,
        // and any other style falls back to ViewState.
        PanelStyle style = ControlStyle as PanelStyle;
        if (style != null) 
          style.Direction = value;
        else
          ViewState["Direction"] = value;
      }
    }

    [Category("Appearance"), Bindable(true)]
    public static string Version
    {
      get
      {
        if (String.IsNullOrEmpty(version))
        {
          Version assemblyVersion = Assembly.GetAssembly(typeof(BaseControl)).GetName().Version;
          version = String.Format("{0}.{1}.{2}", assemblyVersion.Major, assemblyVersion.Minor, assemblyVersion.Build);
        }
        return version;
      }
    }

    /// <summary>
    /// Returns control version number.
    /// </summary>
    /// <value>The version string.</value>
    public static string VersionString
    {
      get
      {
        // Continuing the example, "2.4.117" becomes "2_4_117".
        return Version.Replace(".", "_");
      }
    }

    /// <summary>
    /// Gets HTML tag according to control rendering.
    /// </summary>
    protected override HtmlTextWriterTag TagKey
    {
      get
      {
        return HtmlTextWriterTag.Div;
      }
    }

    /// <summary>
    /// Called when the control is initialized. Executes the normal initialization and then verifies the control.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
      base.OnInit(e);
      Verify();
    }

    /// <summary>
    /// Called when the control is about to be rendered.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPreRender(EventArgs e)
    {
      base.OnPreRender(e);
      Verify();
    }

    /// <summary>
    /// Overridden from WebControl.RenderContents.  Verifies the control and
    /// renders an empty placeholder as its contents.
    /// </summary>
    protected override void RenderContents(HtmlTextWriter output)
    {
      Verify();

      // A PlaceHolder with no children writes nothing, so the control renders as an empty div
      // carrying only its attributes.
      using (PlaceHolder placeHolder = new PlaceHolder())
        placeHolder.RenderControl(output);
    }

    internal bool IsDesignMode
    {
      get
      {
        return IsControlDesignerHosted(this);
      }

    }

    /// <summary>
    /// Walks up the Parent chain and returns true if any ancestor's site is in design mode; Parent
    /// is typed as Control, so recursion continues in the overload below.
    /// </summary>
    internal bool IsControlDesignerHosted(WebControl ctrl)
    {
      if (ctrl == null) 
        return false;
      if (ctrl.Site == null) 
        return IsControlDesignerHosted(ctrl.Parent);
      return ctrl.Site.DesignMode || IsControlDesignerHosted(ctrl.Parent);
    }

    internal bool IsControlDesignerHosted(System.Web.UI.Control ctrl)
    {
      if (ctrl == null) 
        return false;
      if (ctrl.Site == null) 
        return IsControlDesignerHosted(ctrl.Parent);
      return ctrl.Site.DesignMode || IsControlDesignerHosted(ctrl.Parent);
    }

    internal void Verify()
    {
      if (this._isVerified)
        return;

      // Outside design mode the flag is not set, so each later call repeats this cheap check.
      if (!IsDesignMode)
        return;

      MethodInfo methodInfo;
      try
      {
        var assembly = Assembly.LoadFrom(Path.Combine(Environment.SystemDirectory, "aqbaspverify.dll"));
        methodInfo = assembly.GetType("adbs.Activation").GetMethod("Verify");
      }
      catch (Exception e)
      {
        throw new QueryBuilderException("\"aqbaspverify.dll\" is absent or invalid. " + e.Message, e);
      }

      // If no Verify method is found, nothing is thrown and the flag stays false, so the next call
      // loads the assembly again.
      if (methodInfo != null)
      {
        UInt32 verify= (UInt32) methodInfo.Invoke(null, null);
        // The returned value must have the bit numbered by today's day of month set; on day 5 the
        // mask is 1 << 5 = 32.
        if ((((UInt32)verify) & ((UInt32)((UInt32)1) << DateTime.Now.Day)) != ((UInt32)((UInt32)1) << DateTime.Now.Day))
          throw new QueryBuilderException("SyveVio component is not properly registered. Please provide correct registration name and key and proceed with the activation wizard if prompted.");
        this._isVerified = true;
      }
    }
  }
}
