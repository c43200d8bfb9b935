/*
 * Holds the diagram pane settings: text direction, link manipulation mode, data source sizes,
 * flags that turn off property dialogs, and link colour. Most values live in plain fields or
 * auto-properties and carry designer attributes for the property grid and markup persistence.
 * FieldListOptions is the exception. When SessionStore.Current exists, it reads from and writes
 * through to that session object, and it falls back to a local instance otherwise.
 */
using System.ComponentModel;
using CyviNix.SyveVio.Web.Server;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
    using CyviNix.SyveVio.Web.Server.Models;
    /// <summary>
    /// Holds settings of the diagram pane.
    /// </summary>
    public class CanvasSettings
    {
        /// <summary>
        /// Gets or set a value that specifies the direction of text appearance.
        /// </summary>
        public System.Web.UI.WebControls.ContentDirection Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        [Description(" "), DefaultValue(false), Bindable(true), Category("Behavior")]
        public LinkManipulations AllowLinkManipulations
        {
            get { return allowLinkManipulations; }
            set { allowLinkManipulations = value; }
        }
        LinkManipulations allowLinkManipulations = LinkManipulations.Allow;

        ContentDirection _direction = ContentDirection.LeftToRight;

        /// <summary>
        /// Gets or sets options of field lists placed on the diagram pane.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Options of field lists placed on the diagram pane.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public CyviNix.SyveVio.Web.Server.Models.FieldListOptions FieldListOptions
        {
            // When a session exists, the local field is not read at all. Without one, the local
            // field is returned, which starts as a fresh FieldListOptions.
            get { return SessionStore.Current != null ? SessionStore.Current.FieldListOptions : fieldListOptions; }
            // The local field is always updated, and the same reference is also placed in the
            // session when one exists. A later read made with no session therefore still returns
            // the last assigned value.
            set { fieldListOptions = value; if (SessionStore.Current != null) SessionStore.Current.FieldListOptions = fieldListOptions; }
        }
        CyviNix.SyveVio.Web.Server.Models.FieldListOptions fieldListOptions = new CyviNix.SyveVio.Web.Server.Models.FieldListOptions();

        [DefaultValue("160"), Description(" "), Category("Behavior"), Bindable(true)]
        public string MaxDefaultDatasourceHeight
        {
            get { return _maxDefaultDatasourceHeight; }
            set { _maxDefaultDatasourceHeight = value; }
        }
        /// <summary>
        /// Sizes are kept as strings rather than numbers, and their initial values of 160 and 250
        /// match their DefaultValue attributes.
        /// </summary>
        string _maxDefaultDatasourceHeight = "160";

        [DefaultValue("250"), Description(" "), Category("Behavior"), Bindable(true)]
        public string DefaultDatasourceWidth
        {
            get { return _defaultDatasourceWidth; }
            set { _defaultDatasourceWidth = value; }
        }
        string _defaultDatasourceWidth = "250";

        [DefaultValue("false"), Description(" "), Category("Behavior"), Bindable(true)]
        public bool DisableQueryPropertiesDialog
        {
            // These auto-properties start false, which matches their "false" DefaultValue strings.
            get;
            set;
        }



        [DefaultValue("false"), Description(" "), Category("Behavior"), Bindable(true)]
        public bool DisableDatasourcePropertiesDialog
        {
            get;
            set;
        }



        [DefaultValue("false"), Description(" "), Category("Behavior"), Bindable(true)]
        public bool DisableLinkPropertiesDialog
        {
            get;
            set;
        }


        /// <summary>
        /// LinkColor has no initializer, so it stays null until it is assigned. The DefaultValue
        /// attribute only informs designers and does not set the value.
        /// </summary>
        [DefaultValue("#000B9D")]
        public string LinkColor
        {
            get;
            set;
        }
    }
}
