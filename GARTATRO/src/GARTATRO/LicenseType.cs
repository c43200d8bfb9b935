/*
 * Lists license editions; unnumbered, so Freeware is 0 and the default.
 */
namespace GARTATRO
{
	public enum LicenseType
	{
		Freeware,
		Trial,
		Standard250,
		Professional,
		Premium,
		Consultant,
		Enterprise,
		NetworkSupport,
		Ultimate,
		Corporate
	}
}
