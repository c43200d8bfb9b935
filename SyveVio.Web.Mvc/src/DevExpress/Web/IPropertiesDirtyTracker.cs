/*
 * Declares a single parameterless method that implementers provide to mark their properties dirty.
 */
namespace DevExpress.Web {
	public interface IPropertiesDirtyTracker {
        void SetPropertiesDirty();
    }
}
