using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Windows Forms Designer for the QueryBuilder component.
	/// </summary>
	[PermissionSet(SecurityAction.Demand, Name="FullTrust")]
	public class QueryBuilderDesigner : ControlDesigner
	{
		#region DemoActionList

		public class DemoActionList : DesignerActionList
		{
			Component control;

			/// <summary>
			/// Initializes a new instance of the DemoActionList class.
			/// </summary>
			/// <param name="component">Component Object.</param>
			public DemoActionList(IComponent component) : base(component)
			{
				control = component as Component;
			}

			/// <summary>
			/// Returns the collection of DesignerActionItem objects contained in the list.
			/// </summary>
			/// <returns>A DesignerActionItemCollection that contains the items in this list.</returns>
			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection items = new DesignerActionItemCollection();

				items.Add(new DesignerActionMethodItem(
					this,
					"ShowConfigurationWizard",
					ResourceStrings.GetInternedString("", 60393),
					true
					));

				return items;
			}

			/// <summary>
			/// Creates a new instance of the query builder configuration wizard.
			/// </summary>
			public void ShowConfigurationWizard()
			{
				IDesignerHost host = Component.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
				QueryBuilderToolboxItem.LaunchConfigurationWizard(control, host);
			}
		}

		#endregion

		DesignerActionListCollection FDesignerActionListCollection;

		/// <include file='docs.xml' path='docs/class[@name="QueryBuilderDesigner"]/property[@name="ActionLists"]/*'/>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				if (FDesignerActionListCollection == null)
				{
					DemoActionList[] r = new DemoActionList[] {
                                                                  new DemoActionList(Component)
                                                              };

					FDesignerActionListCollection = new DesignerActionListCollection(r);
				}

				return FDesignerActionListCollection;
			}
		}
	}
}
