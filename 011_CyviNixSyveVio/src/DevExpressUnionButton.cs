using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;

namespace CyviNix.SyveVio
{
	#region Type: DevExpressUnionButton

	/// <summary>
	/// Button that represents a union query within <see cref="QueryBuilder" />
	/// </summary>
	[ToolboxItem(false)]
	public sealed class DevExpressUnionButton : global::DevExpress.XtraEditors.CheckButton, IUnionButton
	{
		/// <summary>
		/// The related <see cref="UnionSubQuery" />
		/// </summary>
		private readonly UnionSubQuery _UnionSubQuery;
		/// <summary>
		/// Gets the related <see cref="UnionSubQuery" />
		/// </summary>
		/// <value>The union sub query.</value>
		public UnionSubQuery UnionSubQuery
		{
			get
			{
				return _UnionSubQuery;
			}
		}

		private Point StartPos = new Point(0, 0);
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DevExpressUnionButton" /> class.
		/// </summary>
		/// <param name="unionSubQuery">The <see cref="UnionSubQuery" /> instance</param>
		public DevExpressUnionButton(UnionSubQuery unionSubQuery)
		{
			_UnionSubQuery = unionSubQuery;
			MinimumSize = Size = new Size(24, 24);
			Margin = new Padding(1, 0, 1, 0);
			Padding = new Padding(0);
			AllowDrop = true;
			AllowFocus = false;
			TabStop = false;

			GroupIndex = 0;
			Image = global::CyviNix.SyveVio.Properties.Resources.xa;
			ImageLocation = global::DevExpress.XtraEditors.ImageLocation.TopCenter;

			base.SetStyle(ControlStyles.FixedWidth | ControlStyles.FixedHeight, true);
			base.SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
		}

		protected override void OnClick(EventArgs e)
		{
			_UnionSubQuery.RootQuery.ActiveUnionSubquery = _UnionSubQuery;
			base.OnClick(e);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.DoubleClick"/> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnDoubleClick(EventArgs e)
		{
			_UnionSubQuery.OnEditPropsEvent(this, EventArgs.Empty);
			base.OnDoubleClick(e);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.DragDrop"/> event.
		/// </summary>
		/// <param name="drgevent">A <see cref="T:System.Windows.Forms.DragEventArgs"/> that contains the event data.</param>
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			if (drgevent.Data.GetDataPresent(typeof(DevExpressUnionButton)))
			{
				var list = new ArrayList();

				var button = (DevExpressUnionButton)drgevent.Data.GetData(typeof(DevExpressUnionButton));

				((UnionNavBar)Parent).BuildList(list, _UnionSubQuery.RootQuery);

				int index1 = list.IndexOf(_UnionSubQuery);
				int index2 = list.IndexOf(button.UnionSubQuery);

				if (index1 < index2)
					_UnionSubQuery.InsertBefore(button.UnionSubQuery);
				else
					_UnionSubQuery.InsertAfter(button.UnionSubQuery);
			}
			else if (drgevent.Data.GetDataPresent(typeof(LeftBracket)))
			{
				var left = (LeftBracket)drgevent.Data.GetData(typeof(LeftBracket));

				if (left.Query == _UnionSubQuery.ParentQuery)
					left.Query.RemoveFromBegin(_UnionSubQuery);
				else
					left.Query.AddToBegin(_UnionSubQuery);
			}
			else if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
			{
				var right = (RightBracket)drgevent.Data.GetData(typeof(RightBracket));

				if (right.Query == _UnionSubQuery.ParentQuery)
					right.Query.RemoveFromEnd(_UnionSubQuery);
				else
					right.Query.AddToEnd(_UnionSubQuery);
			}

			base.OnDragDrop(drgevent);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.DragOver"/> event.
		/// </summary>
		/// <param name="drgevent">A <see cref="T:System.Windows.Forms.DragEventArgs"/> that contains the event data.</param>
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			var dragEventArgs = drgevent;

			for (dragEventArgs.Effect = DragDropEffects.None; ; )
			{
				if (drgevent.Data.GetDataPresent(typeof(DevExpressUnionButton)))
				{
					drgevent.Effect = DragDropEffects.Move;
					break;
				}
				else if (drgevent.Data.GetDataPresent(typeof(LeftBracket)))
				{
					var bracket = (LeftBracket)drgevent.Data.GetData(typeof(LeftBracket));
					if (bracket.Query == _UnionSubQuery.ParentQuery
						|| bracket.Query.ParentQuery == _UnionSubQuery.ParentQuery
						&& _UnionSubQuery.ParentQuery.IndexOf(_UnionSubQuery) < _UnionSubQuery.ParentQuery.IndexOf(bracket.Query))
					{
						drgevent.Effect = DragDropEffects.Move;
						break;
					}
				}
				else if (drgevent.Data.GetDataPresent(typeof(RightBracket)))
				{
					var bracket = (RightBracket)drgevent.Data.GetData(typeof(RightBracket));
					if (bracket.Query == _UnionSubQuery.ParentQuery
						|| bracket.Query.ParentQuery == _UnionSubQuery.ParentQuery
						&& _UnionSubQuery.ParentQuery.IndexOf(_UnionSubQuery) > _UnionSubQuery.ParentQuery.IndexOf(bracket.Query))
					{
						drgevent.Effect = DragDropEffects.Move;
						break;
					}
				}
				break;
			}

			base.OnDragOver(drgevent);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.MouseDown"/> event.
		/// </summary>
		/// <param name="mevent">A <see cref="T:System.Windows.Forms.MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			StartPos.X = mevent.X;
			StartPos.Y = mevent.Y;

			base.OnMouseDown(mevent);
		}

		/// <summary>
		/// Raises the <see cref="E:MouseMove"/> event.
		/// </summary>
		/// <param name="mevent">A <see cref="T:System.Windows.Forms.MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseMove(MouseEventArgs mevent)
		{
			var undefined = -10;

			for (var prevValue = StartPos.X; prevValue != undefined; )
			{
				if (Checked && mevent.Button == MouseButtons.Left &&
					(Math.Abs(mevent.X - StartPos.X) > 4 || Math.Abs(mevent.Y - StartPos.Y) > 4))
				{
					DoDragDrop(this, DragDropEffects.Move);
					break;
				}
				break;
			}

			base.OnMouseMove(mevent);
		}

		/// <summary>
		/// Raises the <see cref="E:MouseUp"/> event.
		/// </summary>
		/// <param name="mevent">A <see cref="T:System.Windows.Forms.MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			var undefined = -10;

			StartPos.X = undefined;

			if (mevent.Button == MouseButtons.Right)
			{
				GetPopupMenu();

				UnionSubQuery.QueryBuilder.PopupMenuPopup(this, UnionSubQuery, PointToClient(MousePosition));
				return;
			}

			base.OnMouseUp(mevent);
		}

		/// <summary>
		/// Returns <see cref="Control" />
		/// </summary>
		public Control GetControl()
		{
			return this;
		}

		/// <summary>
		/// Gets the popup menu.
		/// </summary>
		/// <returns>The ContextMenu instance</returns>
		private ContextMenu GetPopupMenu()
		{
			return UnionSubQuery.GetPopupMenu();
		}
	}
	#endregion
}
