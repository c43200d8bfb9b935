using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Security.Permissions;
using CyviNix.SyveVio.Helpers;

namespace CyviNix.SyveVio
{
  /// <summary>
  /// Implements a toolbox item that offers to set up a connection for the created component.
  /// </summary>
  [PermissionSetAttribute(SecurityAction.InheritanceDemand, Name = "FullTrust")]
  [PermissionSetAttribute(SecurityAction.LinkDemand, Name = "FullTrust")]
  [Serializable]
  internal class QueryBuilderToolboxItem : ToolboxItem
  {
    public QueryBuilderToolboxItem(Type toolType) : base(toolType)
    { }

    private QueryBuilderToolboxItem(SerializationInfo info, StreamingContext context)
    {
      this.Deserialize(info, context);
    }

    /// <summary>Creates objects from a class that inherits from Component.</summary>
    /// <param name="host">The designer host that is the owner of the created objects. </param>
    /// <param name="defaultValues">A dictionary of properties and their default values that are applied to each object created. </param>
    /// <returns>
    /// An array of created components after instantiation. The primary or visual component is first in the array.
    /// </returns>
    protected override IComponent[] CreateComponentsCore(IDesignerHost host,
                                                         IDictionary defaultValues)
    {
      IComponent[] result = base.CreateComponentsCore(host, defaultValues);
      DialogResult dr = MessageBox.Show(Localizer.Text(LocalizableStrings.QueryBuilderRichEdit_AskConnection_Text2),
                                        Localizer.Text(LocalizableStrings.QueryBuilderRichEdit_AskConnection_Text),
                                        MessageBoxButtons.YesNo);

      if (dr == DialogResult.Yes && result != null && result.Length > 0)
      {
        ConfigureComponent(result[0] as Component, host);
      }

      return result;
    }

    public static void ConfigureComponent(Component component, IDesignerHost host)
    {
      try
      {
        object _this = Activator.CreateInstance("CyviNix.SyveVio.Web.Design",
          "CyviNix.SyveVio.DesignTime.AqbDesignerForm",
          false, System.Reflection.BindingFlags.InvokeMethod,
          null, new object[] { host }, null, null, null).Unwrap();

        Type type = _this.GetType();

        type.InvokeMember("AskConnection",
          System.Reflection.BindingFlags.InvokeMethod,
          null, _this, new object[] { component });

      }
      catch (Exception)
      {
      }
    }
  }
}
