/*
 * Declares a single parameterless method, ViewStateLoaded, for implementers to act on.
 */
namespace DevExpress.Web {
	public interface IStateManagerTracker {
        void ViewStateLoaded();
    }
}
