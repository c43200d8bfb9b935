using System;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Object notification delegate member
    /// </summary>
    public delegate void SqlNotificationDelegate(object sender, SqlNotificationArgs args);
}
