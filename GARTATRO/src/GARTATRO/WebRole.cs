/*
 * Names web permission levels as fixed integers: 1 to 12, then 16 and 17.
 */
namespace GARTATRO
{
	public enum WebRole
	{
		WebsiteAccess = 1,
		BasicActions = 2,
		AdvancedActions = 3,
		Rescan = 4,
		EditData = 5,
		EditReports = 6,
		AddComments = 7,
		AddDocs = 8,
		EditConfiguration = 9,
		EditLicenses = 10,
		WakeOnLan = 11,
		ExecuteDBscripts = 12,
		Deployment = 16,
		GlobalTabs = 17
	}
}
