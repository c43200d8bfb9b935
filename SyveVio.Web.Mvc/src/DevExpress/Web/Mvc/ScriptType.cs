/*
 * Lists the selectable script sets; All is zero and so is the default.
 */
namespace DevExpress.Web.Mvc {
	public enum ScriptType {
		All,
		jQuery,
		Core
	}
}
