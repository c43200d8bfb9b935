using System;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Provides standard Win32 API constants and helper methods
	/// </summary>
	public static class Win32
	{
		#region Constants

		//
		// Summary:
		//     Posted when the user presses the left mouse button while the cursor is within
		//     the nonclient area of a window. This message is posted to the window that contains
		//     the cursor. If a window has captured the mouse, this message is not posted.
		public const int WM_NCLBUTTONDOWN = 0xA1;
		//
		// Summary:
		//     Posted when the user releases the left mouse button while the cursor is within
		//     the nonclient area of a window. This message is posted to the window that contains
		//     the cursor. If a window has captured the mouse, this message is not posted.
		public const int WM_NCLBUTTONUP = 0xA2;
		//
		// Summary:
		//     Posted when the user double-clicks the left mouse button while the cursor is
		//     within the nonclient area of a window. This message is posted to the window
		//     that contains the cursor. If a window has captured the mouse, this message is
		//     not posted.
		public const int WM_NCLBUTTONDBLCLK = 0xA3;
		//
		// Summary:
		//     Posted when the user presses the right mouse button while the cursor is within
		//     the nonclient area of a window. This message is posted to the window that contains
		//     the cursor. If a window has captured the mouse, this message is not posted.
		public const int WM_NCRBUTTONDOWN = 0xA4;
		//
		// Summary:
		//     Posted when the user releases the right mouse button while the cursor is within
		//     the nonclient area of a window. This message is posted to the window that contains
		//     the cursor. If a window has captured the mouse, this message is not posted.
		public const int WM_NCRBUTTONUP = 0xA5;
		//
		// Summary:
		//     Posted when the user presses the left mouse button while the cursor is in the
		//     client area of a window. If the mouse is not captured, the message is posted
		//     to the window beneath the cursor. Otherwise, the message is posted to the window
		//     that has captured the mouse.
		public const int WM_LBUTTONDOWN = 0x0201;
		//
		// Summary:
		//     Posted when the user releases the left mouse button while the cursor is in the
		//     client area of a window. If the mouse is not captured, the message is posted
		//     to the window beneath the cursor. Otherwise, the message is posted to the window
		//     that has captured the mouse.
		public const int WM_LBUTTONUP = 0x0202;
		//
		// Summary:
		//     Posted when the user double clicks the left mouse button while the cursor is
		//     in the client area of a window. If the mouse is not captured, the message is
		//     posted to the window beneath the cursor. Otherwise, the message is posted to
		//     the window that has captured the mouse.
		public const int WM_LBUTTONDBLCLK = 0x0203;
		//
		// Summary:
		//     Posted when the user presses the right mouse button while the cursor is in the
		//     client area of a window. If the mouse is not captured, the message is posted
		//     to the window beneath the cursor. Otherwise, the message is posted to the window
		//     that has captured the mouse.
		public const int WM_RBUTTONDOWN = 0x0204;
		//
		// Summary:
		//     Posted when the user releases the right mouse button while the cursor is in the
		//     client area of a window. If the mouse is not captured, the message is posted
		//     to the window beneath the cursor. Otherwise, the message is posted to the window
		//     that has captured the mouse.
		public const int WM_RBUTTONUP = 0x0205;
		//
		// Summary:
		//     Posted to a window when the user clicks the horizontal scroll bar. This notification
		//     is sent to the scroll bar's parent window after the mouse button is released
		//     or the scroll box is dragged.
		public const int WM_HSCROLL = 0x0114;
		//
		// Summary:
		//     Posted to a window when the user clicks the vertical scroll bar. This notification
		//     message is sent to the scroll bar's parent window after the mouse button is released
		//     or the scroll box is dragged.
		public const int WM_VSCROLL = 0x0115;
		//
		// Summary:
		//     Posted to a window when the user is resizing. This message allows the application
		//     to monitor or modify the size and position of the sizing rectangle.
		public const int WM_SIZING = 0x0214;
		//
		// Summary:
		//     Posted when a nonsystem key is pressed.
		public const int WM_KEYDOWN = 0x0100;
		//
		// Summary:
		//     Posted when a nonsystem key is released.
		public const int WM_KEYUP = 0x0101;
		//
		// Summary:
		//     Posted when keyboard translation occurs.
		public const int WM_CHAR = 0x0102;
		//
		// Summary:
		//     Sets the redraw flag of the window.
		public const int WM_SETREDRAW = 0x000B;
		//
		// Summary:
		//     A private window message id that can be used by an application to send messages
		//     privately to itself.
		public const int WM_USER = 0x0400;

		//
		// Summary:
		//     Retrieves the event mask for a rich edit control.
		public const int EM_GETEVENTMASK = (WM_USER + 59);
		//
		// Summary:
		//     Sets the event mask for a rich edit control.
		public const int EM_SETEVENTMASK = (WM_USER + 69);
		//
		// Summary:
		//     Sets the minimum number of undo levels that the rich edit control will support.
		public const int EM_SETUNDOLIMIT = (WM_USER + 82);
		//
		// Summary:
		//     Stops the rich edit control from collecting additional typing actions into the
		//     current undo action.
		public const int EM_STOPGROUPTYPING = (WM_USER + 88);
		//
		// Summary:
		//     Retrieves an IRichEditOle interface that can be used to gain full access to the
		//     underlying COM-based object model of a rich edit control.
		public const int EM_GETOLEINTERFACE = (WM_USER + 60);

		/// <summary>
		/// These values are passed as they are to the rich edit COM object model and must not be
		/// changed.
		/// </summary>
		public const int tomSuspend = -9999995;
		public const int tomResume = -9999994;
		/// <summary>
		/// tomTrue is -1 and tomFalse is 0, following the COM boolean convention in which true has
		/// all bits set.
		/// </summary>
		public const int tomTrue = -1;
		public const int tomFalse = 0;

		//
		// Summary:
		//     (Virtual key code = 0x0D) ENTER key
		public const int VK_RETURN = 0x0D;
		//
		// Summary:
		//     (Virtual key code = 0x20) Spacebar key
		public const int VK_SPACE = 0x20;
		//
		// Summary:
		//     (Virtual key code = 0x21) Page Up key
		public const int VK_PRIOR = 0x21;
		//
		// Summary:
		//     (Virtual key code = 0x22) Page Down key
		public const int VK_NEXT = 0x22;
		//
		// Summary:
		//     (Virtual key code = 0x26) Arrow UP key
		public const int VK_UP = 0x26;
		//
		// Summary:
		//     (Virtual key code = 0x28) Arrow DOWN key
		public const int VK_DOWN = 0x28;
        // Summary:
        //     (Virtual key code = 0x2E) DEL key
        public const int VK_DELETE = 0x2E;
		// Summary:
		//     (Virtual key code = 0x1B) ESC key
		public const int VK_ESCAPE = 0x1B;

		#endregion

        /// <summary>
        /// Retrieves the high-order word from the specified Int32 value (32-bit integer).
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
		public static int HiWord(int number)
		{
			// Bit 31 is tested here. When the value is negative, the arithmetic shift keeps the
			// sign, so the result is a signed high word. For example, 0xFFFE0000 gives -2, while
			// 0x00050003 gives 5.
			if ((number & 0x80000000) == 0x80000000)
				return (number >> 16);
			else
				return (number >> 16) & 0xffff;
		}

        /// <summary>
        /// Retrieves the low-order word from the specified value.
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
		public static int LoWord(int number)
		{
			// The result is always in 0..65535. For example, -1 gives 65535, because the low word
			// is treated as unsigned.
			return number & 0xffff;
		}

        /// <summary>
        /// Concatenates two 16-bit values to form a single 32-bit value.
        /// </summary>
        /// <param name="loWord"></param>
        /// <param name="hiWord"></param>
        /// <returns></returns>
		public static int MakeLong(int loWord, int hiWord)
		{
			// The low word is masked so a negative value cannot spill into the high half. For
			// example, MakeLong(-1, 0) is 0x0000FFFF, and MakeLong(3, 5) is 0x00050003, which is
			// 327683. Bits of hiWord above 16 are shifted out.
			return (hiWord << 16) | (loWord & 0xffff);
		}

        /// <summary>
        /// Concatenates two 16-bit values to form a <see cref="IntPtr"/>.
        /// </summary>
        /// <param name="loWord"></param>
        /// <param name="hiWord"></param>
        /// <returns></returns>
		public static IntPtr MakeLParam(int loWord, int hiWord)
		{
			// The same packing as MakeLong. The int is converted to IntPtr after packing, so on a
			// 64-bit process a hiWord of 0x8000 or more yields a sign-extended negative pointer
			// value.
			return (IntPtr)((hiWord << 16) | (loWord & 0xffff));
		}
	}
}
