// Stands in for DevExpress.LookAndFeel (skins) and DevExpress.Data: the stand-in has no skins, so system
// colours are returned as they are.
using System.Drawing;

namespace DevExpress.LookAndFeel
{
	public class UserLookAndFeel
	{
		public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
		public UserLookAndFeel ActiveLookAndFeel => this;
		public bool UseDefaultLookAndFeel { get; set; } = true;
	}

	public static class LookAndFeelHelper
	{
		public static Color GetSystemColor(UserLookAndFeel lookAndFeel, Color color) => color;
	}
}

namespace DevExpress.Data
{
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
