using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// A dialog that edits a list of values one per line (used by the criteria builder).
    /// </summary>
    public interface IMultiLineEditor : IDisposable
    {
        string Lines { get; set; }
        Point Location { get; set; }

        DialogResult ShowDialog();
    }
}
