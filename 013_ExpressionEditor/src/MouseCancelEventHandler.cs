/*
 * Delegate for mouse callbacks that can request an abort through its ref flag.
 */
using System.Windows.Forms;
#pragma warning disable 1591

internal delegate void MouseCancelEventHandler(MouseEventArgs e, ref bool abort);
