/*
 * Extends a WinForms MenuItem with a public field for attaching any object to the item.
 */
using System;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
    internal class CustomMenuItem : MenuItem
    {        
        public CustomMenuItem(string caption, EventHandler handler) : base(caption, handler) { }

        public object LinkedObject;
    }
}
