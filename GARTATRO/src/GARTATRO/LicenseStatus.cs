/*
 * Lists license key check outcomes; InvalidKey is 0, the default.
 */
namespace GARTATRO
{
	public enum LicenseStatus
	{
		InvalidKey,
		ValidKey,
		ExpiredKey,
		Banned
	}
}
