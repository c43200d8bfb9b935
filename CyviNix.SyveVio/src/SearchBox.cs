using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{

/// <summary>
/// The quick search box of the database schema tree: a text box and a button that clears it.
/// </summary>
[ToolboxItem(false)]
internal class SearchBox : UserControl, ISearchBox
{
	/// <summary>
	/// Events and properties below forward to these two inner controls, so handlers receive the
	/// inner control as sender, not this SearchBox.
	/// </summary>
	private readonly TextBox textBox;
	private readonly Button clearButton;

	public SearchBox()
	{
		textBox = new TextBox();
		clearButton = new Button();

		SuspendLayout();

		clearButton.Dock = DockStyle.Right;
		clearButton.Width = 22;
		clearButton.Text = "x";
		clearButton.FlatStyle = FlatStyle.Flat;
		clearButton.FlatAppearance.BorderSize = 0;
		// Starts disabled to match the empty text; OnTextBoxTextChanged enables it only while the
		// text is non-empty.
		clearButton.Enabled = false;
		clearButton.TabStop = false;

		textBox.Dock = DockStyle.Fill;
		textBox.BorderStyle = BorderStyle.None;
		textBox.TextChanged += OnTextBoxTextChanged;

		Padding = new Padding(2);
		BackColor = SystemColors.Window;
		BorderStyle = BorderStyle.FixedSingle;
		// 2 px padding above and below plus 1 px border on each edge adds 6; for a preferred
		// height of 20 this gives 26.
		Height = textBox.PreferredHeight + 6;
		Controls.Add(textBox);
		// Docking goes from the last added control to the first, so the button claims its right
		// strip before the text box fills the rest; adding them the other way round would let the
		// text box take all the space.
		Controls.Add(clearButton);

		ResumeLayout(false);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
			textBox.TextChanged -= OnTextBoxTextChanged;

		base.Dispose(disposing);
	}

	private void OnTextBoxTextChanged(object sender, EventArgs e)
	{
		clearButton.Enabled = textBox.TextLength > 0;
	}

	public event EventHandler TextBoxTextChanged
	{
		add { textBox.TextChanged += value; }
		remove { textBox.TextChanged -= value; }
	}

	public event KeyEventHandler TextBoxKeyDown
	{
		add { textBox.KeyDown += value; }
		remove { textBox.KeyDown -= value; }
	}

	public event EventHandler ClearButtonClick
	{
		add { clearButton.Click += value; }
		remove { clearButton.Click -= value; }
	}

	public bool ClearButtonEnabled
	{
		get { return clearButton.Enabled; }
		// An explicit value holds only until the next text change recalculates it.
		set { clearButton.Enabled = value; }
	}

	public string TextBoxText
	{
		get { return textBox.Text; }
		set { textBox.Text = value; }
	}

	public int TextBoxTextLength
	{
		get { return textBox.TextLength; }
	}

	public int TextBoxSelectionStart
	{
		get { return textBox.SelectionStart; }
		set { textBox.SelectionStart = value; }
	}

	public int TextBoxSelectionLength
	{
		get { return textBox.SelectionLength; }
		set { textBox.SelectionLength = value; }
	}

	public Control GetControl()
	{
		return this;
	}

	public void TextBoxFocus()
	{
		textBox.Focus();
	}
}
}
