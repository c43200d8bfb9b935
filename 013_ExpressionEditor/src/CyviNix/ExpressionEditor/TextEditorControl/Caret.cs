/*
 * Tracks the caret's line and column for a TextView and drives the Windows caret through User32
 * calls. Setting Line or Column stores the value, updates the caret position, recalculates the
 * desired column and then raises PositionChanged, in that order. Gaining focus recreates the
 * native caret and losing focus destroys it, while the caretCreated flag is static and so shared
 * by every Caret instance.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace CyviNix.ExpressionEditor.TextEditorControl
{
	internal partial class Caret : System.IDisposable
	{
		private TextView textView;
		private int line;
		private int column;

		/// <summary>
		/// Static because Windows keeps a single caret per thread's message queue, so all instances
		/// share one created/destroyed state.
		/// </summary>
		private static bool caretCreated;

		private System.Drawing.Point physicalXY = new System.Drawing.Point(0, 0);

		public event System.EventHandler PositionChanged;

		[DllImport("User32.dll", EntryPoint = "CreateCaret")]
		private static extern bool NativeCreateCaret(IntPtr hWnd, int hBitmap, int nWidth, int nHeight);

		[DllImport("User32.dll", EntryPoint = "SetCaretPos")]
		private static extern bool NativeSetCaretPos(int x, int y);

		[DllImport("User32.dll", EntryPoint = "DestroyCaret")]
		private static extern bool NativeDestroyCaret();

		[DllImport("User32.dll", EntryPoint = "ShowCaret")]
		private static extern bool NativeShowCaret(IntPtr hWnd);

		[DllImport("User32.dll", EntryPoint = "HideCaret")]
		private static extern bool NativeHideCaret(IntPtr hWnd);

		public int Line
		{
			get
			{
				return line;
			}
			set
			{
				this.line = value;
				UpdateCaretPosition();
				RecalculateDesiredColumn();
				// The event is raised last so handlers see the stored value and the recalculated
				// positions.
				OnPositionChanged(System.EventArgs.Empty);
			}
		}

		public int Column
		{
			get
			{
				return this.column;
			}
			set
			{
				this.column = value;
				UpdateCaretPosition();
				RecalculateDesiredColumn();
				OnPositionChanged(System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// coordinates of physical drawing:
		/// Draw(physicalColumn * FontWidth, physicalLine * FontHeight);
		/// </summary>
		public System.Drawing.Point ScreenPosition
		{
			get;
			private set;
		}

		public TextLocation Location
		{
			get
			{
				return new TextLocation(line, column);
			}
		}

		public int DesiredXPos
		{
			get;
			set;
		}

		public Caret(TextView textView)
		{
			this.textView = textView;
			// The subscriptions keep this Caret tied to the view until Dispose removes them.
			this.textView.GotFocus += new System.EventHandler(TextArea_GotFocus);
			this.textView.LostFocus += new System.EventHandler(TextArea_LostFocus);
		}

		public void Dispose()
		{
			// Removing with a new delegate instance works because delegates compare equal by
			// target and method.
			this.textView.GotFocus -= new System.EventHandler(TextArea_GotFocus);
			this.textView.LostFocus -= new System.EventHandler(TextArea_LostFocus);
			this.textView = null;

			// Runs regardless of caretCreated, unlike DestroyCaret, so the native caret is hidden
			// and destroyed on dispose.
			DestroyCaretInternal();
		}

		public void DestroyCaret()
		{
			// Guarded by the shared flag so a caret is only destroyed once it has been recorded as
			// created.
			if (caretCreated)
			{
				caretCreated = false;
				DestroyCaretInternal();
			}
		}

		public bool SetCaretPos(int x, int y)
		{
			return NativeSetCaretPos(x, y);
		}

		/// <summary>
		/// Destroys Windows caret
		/// </summary>
		public void DestroyCaretInternal()
		{
			NativeHideCaret(IntPtr.Zero);
			NativeDestroyCaret();
			caretCreated = false;
		}

		protected virtual void OnPositionChanged(System.EventArgs e)
		{
			// Skips raising when there are no subscribers, avoiding a null delegate call.
			if (this.PositionChanged != null)
			{
				this.PositionChanged(this, e);
			}
		}

		public void RecreateCaret()
		{
			// Destroying first means the native caret is recreated from scratch rather than
			// created on top of an existing one.
			this.DestroyCaret();
			this.CreateCaretInternal();
		}

		private void TextArea_GotFocus(object sender, System.EventArgs e)
		{
			this.RecreateCaret();
			// Focus regain also recomputes the desired column so vertical moves start from the
			// current position.
			this.RecalculateDesiredColumn();
		}

		private void TextArea_LostFocus(object sender, System.EventArgs e)
		{
			this.DestroyCaret();
		}
	}
}
