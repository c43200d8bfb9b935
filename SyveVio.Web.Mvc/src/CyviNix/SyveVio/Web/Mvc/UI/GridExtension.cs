/*
 * Renders the grid's placeholder div, whose attributes carry settings for client-side script,
 * followed by an overlay div. The constructor runs the caller's action on a fresh GridSettings.
 * GetHtml then writes OrColumnCount, UseCustomExpressionBuilder and NullOrderingInOrderBy as
 * attributes. DisableColumnsAutofixInIE10 and CreateColumnAliasesForUnnamedColumns are not
 * rendered, and the latter reads and writes the current session directly.
 */
using System;
using System.ComponentModel;
using System.Web.Mvc;
using CyviNix.SyveVio.Web.Server;
using CyviNix.SyveVio.Web.Server.Models;

namespace CyviNix.SyveVio.Web.Mvc.UI
{    
    public class GridSettings
    {
        [DefaultValue(false)]
        public bool NullOrderingInOrderBy
        {
            get { return _nullOrderingInOrderBy; }
            set { _nullOrderingInOrderBy = value; }
        }

        /// <summary>
        /// Starts at 2, which matches the DefaultValue attribute on OrColumnCount.
        /// </summary>
        private int _orColumnCount = 2;
        [DefaultValue(false)]
        public bool DisableColumnsAutofixInIE10 { get; set; }

        bool _nullOrderingInOrderBy;

        [Category("Appearance"), Bindable(true), DefaultValue(2), Description(" ")]
        public int OrColumnCount
        {
            get { return _orColumnCount; }
            set { _orColumnCount = value; }
        }

        /// <summary>
        /// This property has no backing field. Without a current session the getter returns false
        /// and the setter discards the value.
        /// </summary>
        public bool CreateColumnAliasesForUnnamedColumns
        {
            get { return SessionStore.Current != null && SessionStore.Current.CreateColumnAliasesForUnnamedColumns; }
            set
            {
                if (SessionStore.Current != null)
                    SessionStore.Current.CreateColumnAliasesForUnnamedColumns = value;
            }
        }


        AffectedColumns _useCustomExpressionBuilder;

        public AffectedColumns UseCustomExpressionBuilder
        {
            get { return this._useCustomExpressionBuilder; }
            set { this._useCustomExpressionBuilder = value; }
        }
    }

    public class GridExtension
    {
        private readonly GridSettings settings = new GridSettings();
        public GridExtension(Action<GridSettings> method)
        {
            method.Invoke(settings);
        }

        public MvcHtmlString GetHtml()
        {
            return Render();
        }

        private MvcHtmlString Render()
        {
            var div = new TagBuilder("div");
            div.Attributes.Add("class", "ui-qb-grid");
            div.Attributes.Add("id", "qb-ui-grid");
            // The values are written through ToString, so a boolean appears as "True" or "False".
            div.Attributes.Add("orColumnCount", this.settings.OrColumnCount.ToString());
            div.Attributes.Add("UseCustomExpressionBuilder", this.settings.UseCustomExpressionBuilder.ToString());
            div.Attributes.Add("NullOrderingInOrderBy", this.settings.NullOrderingInOrderBy.ToString());

            // InnerHtml is empty at this point, so the overlay becomes the div's only child.
            div.InnerHtml += GetOverlay();
            // TagBuilder's ToString renders the complete element with its attribute values
            // HTML-encoded.
            return MvcHtmlString.Create(div + "\n");
        }

        private MvcHtmlString GetOverlay()
        {
            return new MvcHtmlString("<div class='qb-ui-overlay'></div>");
        }
    }
}
