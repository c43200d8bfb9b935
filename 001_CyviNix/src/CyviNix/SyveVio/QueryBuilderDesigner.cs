/*
 * Gives a Windows Forms control designer a smart-tag panel with a single action, which hands the
 * designed component and its designer host to QueryBuilderToolboxItem.ConfigureComponent. The
 * action list collection is built on first request and then cached.
 */
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;

namespace CyviNix.SyveVio
{
	[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	public class QueryBuilderDesigner : ControlDesigner
	{
		DesignerActionListCollection _actionLists;
		
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// Built only on the first request and reused after that.
				if (null == _actionLists)
					_actionLists = new DesignerActionListCollection(new DemoActionList[]{ new DemoActionList(this.Component) });
				return _actionLists;
			}
		}

		internal class DemoActionList : DesignerActionList
		{
			Component component;
			public DemoActionList(IComponent component)
				: base(component)
			{
				this.component = component as Component;
			}
			public override DesignerActionItemCollection GetSortedActionItems()
			{
				var _itemCollection = new DesignerActionItemCollection();
				// The name must match ShowConfigurationWizard exactly because the item calls it by
				// name; true also makes it a designer verb.
				_itemCollection.Add(new DesignerActionMethodItem(this, "ShowConfigurationWizard", "Show Configuration Wizard", true));
				return _itemCollection;
			}
			public void ShowConfigurationWizard()
			{
				// The host comes from the component's site; the as-cast gives null if that service
				// is missing.
				IDesignerHost designerHost = (Component.Site.GetService(typeof(IDesignerHost)) as IDesignerHost);
				QueryBuilderToolboxItem.ConfigureComponent(this.component, designerHost);
			}
		}
	}
}
