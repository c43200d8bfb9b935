/*
 * Declares StatusBarSettings, a settings class with no members.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
	public class StatusBarSettings
	{
	}
}
