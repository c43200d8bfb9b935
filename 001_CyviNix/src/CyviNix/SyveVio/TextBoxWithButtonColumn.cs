/*
 * A grid column whose cells are TextBoxWithButtonCell, given through a template cell that the
 * column creates and disposes.
 */
using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	public class TextBoxWithButtonColumn : DataGridViewTextBoxColumn
    {
		private readonly TextBoxWithButtonCell _templateCell = new TextBoxWithButtonCell();

		public TextBoxWithButtonColumn()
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
			// Null passes. Otherwise the value's type must be one that a TextBoxWithButtonCell can
			// be assigned to, or InvalidCastException is thrown.
			set
			{
				//validate the 'new' template
                if (value != null && !value.GetType().IsAssignableFrom(typeof(TextBoxWithButtonCell)))
				{
					throw new InvalidCastException("Must be a TextBoxWithButtonCell");
				}
                base.CellTemplate = value; //it's ok
			}
		}
	}
}
