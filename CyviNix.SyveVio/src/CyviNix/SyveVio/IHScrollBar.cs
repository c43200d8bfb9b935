using System;
using System.Drawing;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// A horizontal scroll bar of the expression editor's text editor.
    /// </summary>
    public interface IHScrollBar : IDisposable
    {
        event EventHandler ValueChanged;

        int Value { get; set; }
        int SmallChange { get; set; }
        int LargeChange { get; set; }
        int Minimum { get; set; }
        int Maximum { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        Rectangle Bounds { set; }
    }
}
