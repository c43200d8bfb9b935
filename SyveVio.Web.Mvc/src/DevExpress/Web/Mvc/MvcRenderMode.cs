/*
 * Lists three render modes; None is zero and so is the default.
 */
namespace DevExpress.Web.Mvc {
	public enum MvcRenderMode {
		None,
		Render,
		RenderWithSimpleIDs
	}
}
