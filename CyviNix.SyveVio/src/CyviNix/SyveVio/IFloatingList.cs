using System;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The floating list of choices a criteria builder shows (created by ControlFactory.GetFloatingList).
    /// </summary>
    public interface IFloatingList : IDisposable
    {
    }
}
