using System;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// A plain button such as the union "+" button (UnionPlusButton by default).
    /// </summary>
    public interface ISimpleButton : IDisposable
    {
        event EventHandler Click;

        string Text { get; set; }

        System.Windows.Forms.Control GetControl();
    }
}
