/*
 * Exposes an object's properties by position: a count, plus a name and a value for each index.
 */
namespace DevExpress.Web {
	public interface IJSONCustomObject {
		int PropertiesCount { get; }
		string GetPropertyName(int index);
		object GetPropertyValue(int index);
	}
}
