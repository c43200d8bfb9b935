/*
 * A grid column whose cells are ComboBoxWithButtonCell, supplied through a template cell that the
 * column creates and disposes.
 */
using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	public sealed class ComboBoxWithButtonColumn : DataGridViewComboBoxColumn
	{
		private readonly ComboBoxWithButtonCell _templateCell = new ComboBoxWithButtonCell();

		public ComboBoxWithButtonColumn()
		{
          CellTemplate = _templateCell;
		}

        protected override void Dispose(bool disposing)
		{
			_templateCell.Dispose();
          base.Dispose(disposing);
		}

		public override DataGridViewCell CellTemplate
		{
			get
			{
              return base.CellTemplate;
			}
			// Null is accepted. Any other value's type must be one that a ComboBoxWithButtonCell
			// can be assigned to, or InvalidCastException is thrown.
			set
			{
				//validate the 'new' template
                if (value != null && !value.GetType().IsAssignableFrom(typeof(ComboBoxWithButtonCell)))
				{
					throw new InvalidCastException("Must be a ComboBoxWithButtonCell");
				}
                base.CellTemplate = value; //it's ok
			}
		}
	}
}
