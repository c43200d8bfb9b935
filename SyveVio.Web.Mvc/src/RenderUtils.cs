/*
 * Static helpers for rendering WebForms controls. They build child controls recursively, detect
 * callback requests, build stylesheet and script tags, and render a control to a string. Browser
 * information is created on first use and cached in a static field that every caller shares.
 */
using System;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using CyviNix.SyveVio.Web.Server;
using CyviNix.SyveVio.Web.Mvc.UI;

#pragma warning disable 1591

public class RenderUtils
{
	/// <summary>
	/// Calls EnsureChildControls on any IASPxWebControl, then walks its children depth-first.
	/// </summary>
	public static void EnsureChildControlsRecursive(Control control, bool skipContentContainers)
	{
		IASPxWebControl webControl = control as IASPxWebControl;
		if (webControl != null)
			webControl.EnsureChildControls();
		if (!control.HasControls())
			return;
		ControlCollection controls = control.Controls;
		for (int i = 0; i < controls.Count; i++)
		{
			Control childControl = controls[i];
			// Because && binds tighter than ||, a child is visited unless skipping is on and the
			// child is an IContentContainer or TemplateContainerBase; a skipped child's whole
			// subtree is left alone.
			if (!skipContentContainers || !(childControl is IContentContainer) && !(childControl is TemplateContainerBase))
				EnsureChildControlsRecursive(childControl, skipContentContainers);
		}
	}

	public static BrowserInfo Browser
	{
		get
		{
			// Built on first access and reused by later calls.
			if (browserInfo == null)
				browserInfo = new BrowserInfo();
			return browserInfo;
		}
	}

	public static bool IsAnyCallback(Page page)
	{
		// A null page only skips the page check; the HttpUtils checks still run, and MvcUtils
		// decides when none of them match.
		if (page != null && page.IsCallback || (HttpUtils.IsUpdatePanelCallback() || HttpUtils.IsMicrosoftAjaxCallback() || HttpUtils.IsUploadControlCallback()))
			return true;

		return MvcUtils.IsCallback();
	}

	public static string GetLinkHtml(string href)
	{
		return string.Format("<link rel=\"stylesheet\" type=\"text/css\" href=\"{0}\" />", href);
	}

	public static string GetStyleImportHtml(string href)
	{
		return string.Format("<style>\n  @import url('{0}');\n</style>", href);
	}

	public static string GetIncludeScriptHtml(string url)
	{
		// The id comes from the URL's hash, so within a process the same URL gives the same id;
		// for example, a hash of -42 gives "AQBis_42".
		string id = "AQBis_" + Math.Abs(url.GetHashCode());
		return GetIncludeScriptHtml(url, id);
	}

	public static string GetIncludeScriptHtml(string url, string id)
	{
		// Only the URL is HTML-encoded; the id is inserted as given.
		return string.Format("<script id=\"{0}\" src=\"{1}\" type=\"text/javascript\"></script>", id, HttpUtility.HtmlEncode(url));
	}

	public static LiteralControl CreateLiteralControl(string text)
	{
		// View state is turned off, so the literal's text is not saved in the page's view state.
		return new LiteralControl(text) { EnableViewState = false };
	}
	public static LiteralControl CreateLiteralControl()
	{
		return CreateLiteralControl("");
	}

	public static string GetRenderResult(Control control)
	{
		return GetRenderResult(control, null);
	}
	public static string GetRenderResult(Control control, string suffix)
	{
		// Invariant culture keeps writer formatting independent of the current thread's culture.
		using (StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture))
		{
			using (HtmlTextWriter htmlTextWriter = new HtmlTextWriter(stringWriter))
			{
				control.RenderControl(htmlTextWriter);
			}
			// The suffix is appended after the control's markup; a null suffix adds nothing.
			stringWriter.Write(suffix);
			return stringWriter.ToString();
		}
	}

	static BrowserInfo browserInfo;
}

#pragma warning restore 1591
