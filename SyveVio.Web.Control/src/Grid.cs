/*
 * Renders the grid's client-side container as a server control. Settings held in fields are
 * written onto the element as string attributes during PreRender, and an overlay div is appended
 * after the base content at render time. The BeforeCustomEditCell handlers and the alias option
 * are stored on SessionStore.Current rather than on the control, so they follow the current
 * session instead of this instance. PreRender also reads that store to report whether any
 * BeforeCustomEditCell handler is registered.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Control
{
	[ToolboxData("<{0}:Grid runat=server />")]
	public class Grid : BaseControl
	{
        /// <summary>
        /// Defaults to 2 and reaches the client only as the orColumnCount attribute, for example
        /// the string "2".
        /// </summary>
        int _orColumnCount = 2;
        
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Category("Appearance")]
        [DefaultValue(2), Description(" ")]
        public int OrColumnCount
        {
            get { return _orColumnCount; }
            set { _orColumnCount = value; }
        }
        bool _quickFilterInExpressionMatchFromBeginning;

		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue(2), Description(" ")]
        public bool QuickFilterInExpressionMatchFromBeginning
        {
            get { return _quickFilterInExpressionMatchFromBeginning; }
            set { _quickFilterInExpressionMatchFromBeginning = value; }
        }

        /// <summary>
        /// The client receives this as its underlying integer, not as the enum name.
        /// </summary>
        AffectedColumns _useCustomExpressionBuilder;

        bool _nullOrderingInOrderBy;

        [DefaultValue(false)]
        public bool NullOrderingInOrderBy
        {
            get { return _nullOrderingInOrderBy; }
            set { _nullOrderingInOrderBy = value; }
        }

        [DefaultValue(false)]
        public bool DisableColumnsAutofixInIE10 { get; set; }

        public AffectedColumns UseCustomExpressionBuilder
        {
            get { return _useCustomExpressionBuilder; }
            set { _useCustomExpressionBuilder = value; }
        }
		
		// Client module
		public override string ClientID
		{
            // The id is fixed and ignores the naming container, so every Grid instance reports the
            // same ClientID.
            get { return "qb-ui-grid"; }
		}
		
        /// <summary>
        /// Allows to edit the expression of any grid cell as you need. Event can be used for customization of all grid cells.
        /// </summary>
        public event CustomExpressionBuilderEventHandler BeforeCustomEditCell
        {
            add
            {
                // Handlers are kept on the session store, so they outlive this control instance;
                // OnPreRender checks this registration through HasEventHandler.
                SessionStore.Current.BeforeCustomEditCell += value;
            }
            remove
            {
                SessionStore.Current.BeforeCustomEditCell -= value;
            }
        }

        public bool CreateColumnAliasesForUnnamedColumns
        {
            get
            {
                // With no session store the getter reads true and the setter does nothing, so a
                // value assigned then is lost.
                return SessionStore.Current == null ? true : SessionStore.Current.CreateColumnAliasesForUnnamedColumns;
            }
            set
            {
                if (SessionStore.Current != null)
                {
                    SessionStore.Current.CreateColumnAliasesForUnnamedColumns = value;
                }
            }
        }

        public event CustomExpressionBuilderEventHandler AfterCustomEditCell;

        protected override void OnPreRender(EventArgs e)
        {
		    this.Attributes["Class"] = "ui-qb-grid";
            this.Attributes["orColumnCount"] = _orColumnCount.ToString();
            // A bool renders as "True" or "False" here.
            this.Attributes["QuickFilterInExpressionMatchFromBeginning"] = _quickFilterInExpressionMatchFromBeginning.ToString();
            this.Attributes["NullOrderingInOrderBy"] = _nullOrderingInOrderBy.ToString();
            // The cast sends the numeric value, so a member whose underlying value is 3 is written
            // as "3".
            this.Attributes["UseCustomExpressionBuilder"] = ((int)_useCustomExpressionBuilder).ToString();

            // With no session store, server events are reported as absent.
            this.Attributes["UseCustomExpressionBuilderServerEvents"] = (SessionStore.Current != null && SessionStore.Current.HasEventHandler("BeforeCustomEditCell")).ToString();
            base.OnPreRender(e);
		}

		protected override void RenderContents(HtmlTextWriter output)
		{
			base.RenderContents(output);
			// The overlay is written after the base content, so it is the last child of the grid
			// element.
			output.Write(GetOverlay());
		}

        private string GetOverlay()
        {
            return "<div class='qb-ui-overlay'></div>";
        }
    }
}
