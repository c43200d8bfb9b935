using System.Drawing;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// PlainTextSQLBuilder component
    /// </summary>
    [ToolboxBitmap(typeof(PlainTextSQLBuilder), "SQL_Builder.PlainTextSQLBuilder.bmp")]
    [ToolboxItem(true)]
    public class PlainTextSQLBuilder : BaseSQLBuilder
    {
        /// <summary>
        /// Inner SQLBuilderPiped object
        /// </summary>
        public SQLBuilderPiped SQLBuilder
        {
            get { return (SQLBuilderPiped)base.SQLBuilder; }
        }

        /// <summary>
        /// Specified if dynamically adjust indents to fit all content into
        /// the given boundary
        /// </summary>
        public bool DynamicIndents
        {
            get { return this.SQLBuilder.DynamicIndents; }
            set { this.SQLBuilder.DynamicIndents = value; }
        }

        /// <summary>
        /// Specified right margin dynamically based on the width of UI element
        /// </summary>
        public bool DynamicRightMargin
        {
            get { return this.SQLBuilder.DynamicRightMargin; }
            set { this.SQLBuilder.DynamicRightMargin = value; }
        }

        /// <summary>
        /// Create new instance
        /// </summary>
        public PlainTextSQLBuilder()
        {
        }

        /// <summary>
        /// Create new instance
        /// </summary>
        public PlainTextSQLBuilder(System.ComponentModel.IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Create inner SQL builder
        /// </summary>
        /// <returns></returns>
        protected override SQLBuilder CreateSQLBuilder()
        {
            return new SQLBuilderPiped(null);
        }
    }
}
