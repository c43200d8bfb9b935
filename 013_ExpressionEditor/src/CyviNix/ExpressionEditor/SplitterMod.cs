using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CyviNix.ExpressionEditor.Properties;

namespace CyviNix.ExpressionEditor
{
	/// <summary>
	/// Splitter with a 42-pixel button area in the middle that toggles UI's visibility when
	/// clicked.
	/// </summary>
	internal class SplitterMod : Splitter
	{
		private readonly TextureBrush _texture;
		private Rectangle _usefulArea;
		private Boolean _mouseOnArea; //True when mouse is on the useful area
		private Panel m_UI;
		public event EventHandler eh;

		public Panel UI
		{
			get { return m_UI; }
			set { m_UI = value; }
		}

		public SplitterMod()
		{
			_texture = new TextureBrush(Resources.splitter_top);
			_texture.WrapMode = WrapMode.Tile;
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true); //fix flicker	  
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.FillRectangle(_texture, ClientRectangle);
			
			using (Pen border = new Pen(Color.FromArgb(105, 161, 191)))
			{
				e.Graphics.DrawLine(border, ClientRectangle.Left, ClientRectangle.Bottom - 1, ClientRectangle.Right, ClientRectangle.Bottom - 1);
			}
			Bitmap icon;
			if (_mouseOnArea)
			{
				// The button shows hide while UI is visible and show while hidden, highlighted
				// when the pointer is over the area.
				icon = UI != null && UI.Visible ? Resources.splitter_hilitebuttonTop_hide : Resources.splitter_hilitebuttonTop_show;
			}
			else
			{
				icon = UI != null && UI.Visible ? Resources.splitter_buttonTop_hide : Resources.splitter_buttonTop_show;
			}
			e.Graphics.DrawImage(icon, _usefulArea.Location);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			_usefulArea.X = 0;
			_usefulArea.Width = Width;
			// Centres the 42-pixel area vertically, for example Height 300 gives Y 129 to 171.
			_usefulArea.Y = Height / 2 - 21;
			_usefulArea.Height = 42;
			base.OnSizeChanged(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			//set variable depending on mouse pointer position
			Boolean tempMouseOnArea = _mouseOnArea;
			_mouseOnArea = _usefulArea.Contains(e.Location);

			//set cursor
			if (_mouseOnArea || !UI.Visible)
			{
				this.Cursor = Cursors.Hand;
			}
			else
			{
				this.Cursor = Cursors.VSplit;
			}
			
			//Only redraw if it has changed
			if (tempMouseOnArea != _mouseOnArea)
			{
				Invalidate();
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			_mouseOnArea = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			// A click inside the button area toggles UI, as does any click while UI is hidden; eh is
			// raised after the toggle so handlers see the new state.
			bool toggle = _usefulArea.Contains(e.Location) || !UI.Visible;
			if (toggle)
			{
				UI.Visible = !UI.Visible;
			}
			base.OnMouseClick(e);
			if (toggle && this.eh != null)
			{
				this.eh(this, EventArgs.Empty);
			}
		}

	}
}
