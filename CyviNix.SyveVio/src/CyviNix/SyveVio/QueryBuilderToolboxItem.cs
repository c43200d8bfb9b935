using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Collections;
using System.Reflection;
using System.Runtime.Serialization;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Windows.Forms;

[assembly:CLSCompliant(true)]

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents the QueryBuilderToolboxItem class.
	/// </summary>
	[Serializable]
	[PermissionSet(SecurityAction.LinkDemand, Name="FullTrust")]
	[PermissionSet(SecurityAction.InheritanceDemand, Name="FullTrust")]
	class QueryBuilderToolboxItem : ToolboxItem
	{
		public QueryBuilderToolboxItem(Type toolType)
			: base(toolType)
		{
		}

		QueryBuilderToolboxItem(SerializationInfo info, StreamingContext context)
		{
			Deserialize(info, context);
		}

		/// <summary>
		/// Creates the components and offers to run the configuration wizard for the first of them.
		/// </summary>
		/// <param name="host">An IDesignerHost that is loading the types.</param>
		/// <param name="defaultValues">Default property values for the created components.</param>
		/// <returns>The created components.</returns>
		protected override IComponent[] CreateComponentsCore(IDesignerHost host, IDictionary defaultValues)
		{
			IComponent[] components = base.CreateComponentsCore(host, defaultValues);

			DialogResult result = MessageBox.Show(
					"Would you like to make QueryBuilder is ready to work?\r\nIn this case, the wizard will open shortly...",
					"QueryBuilder Configuration",
					MessageBoxButtons.YesNo
				);

			if (result == DialogResult.Yes && components != null && components.Length > 0)
				LaunchConfigurationWizard(components[0] as Component, host);

			return components;
		}

		/// <summary>
		/// Displays the QueryBuilder wizard.
		/// </summary>
		/// <param name="control">The specified QueryBuilder component.</param>
		/// <param name="host">A root designer.</param>
		public static void LaunchConfigurationWizard(Component control, IDesignerHost host)
		{
			try
			{
				object wizardClass = Activator.CreateInstance(
						ResourceStrings.GetInternedString("", 57846),
						 "CyviNix.SyveVio.ConfigurationWizard.WizardForm",
						 false,
						 BindingFlags.InvokeMethod,
						 null,
						 new object[]{ host },
						 null,
						 null
					).Unwrap();

				wizardClass.GetType().InvokeMember(
						"ShowWizard",
						BindingFlags.InvokeMethod,
						null,
						wizardClass,
						new object[]{ control }
					);
			}
			catch (Exception)
			{
			}
		}
	}
}
