namespace CyviNix.SyveVio.Web.Mvc.UI {
	using System.ComponentModel;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using CyviNix.SyveVio.Web.Server.Controls.Canvas;
	using CyviNix.SyveVio.Web.Server.Controls.FieldList;
	using CyviNix.SyveVio.Web.Server.Models;
    using CyviNix.SyveVio.Web.Server;

	public class CanvasSettings {
        /// <summary>
        /// Links can be edited in the graphical pane unless changed.
        /// </summary>
        LinkManipulations allowLinkManipulations = LinkManipulations.InGraphicalPane;
        ContentDirection _direction = ContentDirection.LeftToRight;

        FieldListOptions fieldListOptions = new FieldListOptions();

        /// <summary>
        /// The designer default here is false while the field defaults to InGraphicalPane, so the
        /// designer may treat the real default as a changed value.
        /// </summary>
        [
            Category("Behavior"),
            Bindable(true),
            DefaultValue(false),
            Description(" ")
        ]
        public LinkManipulations AllowLinkManipulations
        {
            get
            {
                return this.allowLinkManipulations;
            }
            set
            {
                this.allowLinkManipulations = value;
            }
        }
        public ContentDirection Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        [
            TypeConverter(typeof(ExpandableObjectConverter)),
            PersistenceMode(PersistenceMode.InnerProperty),
            Description("Options of field lists placed on the diagram pane."),
            DefaultValue(""),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public FieldListOptions FieldListOptions
        {
            get
            {
                // When a session store exists it takes precedence, so the instance field is only
                // the fallback for requests without one.
                if (SessionStore.Current != null)
                {
                    return SessionStore.Current.FieldListOptions;
                }
                else
                    return this.fieldListOptions;
            }
            set
            {
                // The local copy is always updated, so the value survives for reads made when no
                // session store is present.
                this.fieldListOptions = value;
                if (SessionStore.Current != null)
                {
                    // The same instance is shared with the session store, so later edits to it are
                    // visible through both.
                    SessionStore.Current.FieldListOptions = fieldListOptions;
                }
            }
        }
        #region Max default height
        /// <summary>
        /// Gets or sets the maximum field list height.
        /// </summary>
        /// <value>The maximum field list height.</value>
        [
            Description(" "),
            Bindable(true),
            Category("Behavior"),
            DefaultValue("144")
        ]
        public string MaxDefaultDatasourceHeight { get; set; }

        #endregion Max default height

        #region Default width
        /// <summary>
        /// Gets or sets the default field list width.
        /// </summary>
        /// <value>The default field list width.</value>
        [
            Description(" "),
            Bindable(true),
            Category("Behavior"),
            DefaultValue("auto")
        ]
        public string DefaultDatasourceWidth { get; set; }

        #endregion Default width
        #region Disable dialogs
        /// <summary>
        /// Gets or sets a value that indicates whether the <see cref="QueryPropertiesDialog"/> is enabled.
        /// </summary>
        /// <value><b>true</b> if <see cref="QueryPropertiesDialog"/> is disabled; otherwise, <b>false</b>.</value>
        [
            Description(" "),
            Bindable(true),
            Category("Behavior"),
            DefaultValue("false")
        ]
        public bool DisableQueryPropertiesDialog { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the <see cref="DatasourcePropertiesDialog"/> is enabled.
        /// </summary>
        /// <value><b>true</b> if <see cref="DatasourcePropertiesDialog"/> is disabled; otherwise, <b>false</b>.</value>
        [
            Description(" "),
            Bindable(true),
            Category("Behavior"),
            DefaultValue("false")
        ]
        public bool DisableDatasourcePropertiesDialog { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the <see cref="LinkPropertiesDialog"/> is enabled.
        /// </summary>
        /// <value><b>true</b> if <see cref="LinkPropertiesDialog"/> is disabled; otherwise, <b>false</b>.</value>
        [
            Description(" "),
            Bindable(true),
            Category("Behavior"),
            DefaultValue("false")
        ]
        public bool DisableLinkPropertiesDialog { get; set; }

        #endregion Disable dialogs
    }
}
