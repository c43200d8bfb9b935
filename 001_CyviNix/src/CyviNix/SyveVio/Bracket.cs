using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CyviNix.SyveVio
{
    [ToolboxItem(false)]
    public class Bracket : Label
    {
        private readonly UnionGroup query;
        public UnionGroup Query { get { return query; } }

        private System.Drawing.Rectangle dragBox;

        /// <summary>
        /// Initializes new instance of the Bracket.
        /// </summary>
        /// <param name="query">Parent UnionGroup.</param>
        public Bracket(UnionGroup query)
        {
            this.query = query;
            MinimumSize = Size = new Size(10, 24);
            Margin = new Padding(0);
            Padding = new Padding(0);
            TextAlign = ContentAlignment.MiddleLeft;
            AllowDrop = true;

            SetStyle(ControlStyles.Selectable, false);
            // Fixed width and height keep the 10x24 marker from being resized when its text is
            // set.
            SetStyle(ControlStyles.FixedWidth | ControlStyles.FixedHeight, true);
            SetStyle(ControlStyles.StandardClick, false);
        }

        /// <summary>
        /// Raises the OnMouseDown event.
        /// </summary>
        /// <param name="e">An MouseEventArgs that contains event data.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Size minimumDragSize = SystemInformation.DragSize;
            // Centres a box the size of the system drag threshold on the press point; with a 4x4
            // drag size and a press at (10,12) it spans (8,10) to (12,14), so movement inside it
            // stays a click.
            dragBox = new Rectangle(new Point(e.X - minimumDragSize.Width / 2, e.Y - minimumDragSize.Height / 2), minimumDragSize);
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Raises the OnMouseUp event.
        /// </summary>
        /// <param name="e">An MouseEventArgs that contains event data.</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Clearing the box on release means a later move with no fresh press never starts a
            // drag.
            dragBox = Rectangle.Empty;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Raises the OnMouseMove event.
        /// </summary>
        /// <param name="e">An MouseEventArgs that contains event data.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                if (dragBox != Rectangle.Empty)
                    if(!dragBox.Contains(e.X, e.Y))
                    {
                        // The bracket itself is the drag data, so a drop target receives this
                        // control and can reach its group.
                        DoDragDrop(this, DragDropEffects.Move);
                    }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// The menu is the owning group's own, not one built here.
        /// </summary>
        protected virtual ContextMenu GetPopupMenu()
        {
            return query.GetPopupMenu();
        }
    }
}
