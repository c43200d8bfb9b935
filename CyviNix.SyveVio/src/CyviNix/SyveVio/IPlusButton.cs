namespace CyviNix.SyveVio
{
    /// <summary>
    /// Interface for plus buttons
    /// </summary>
    public interface IPlusButton : System.IDisposable
    {
        /// <summary>
        /// Returns the control that represents this plus button
        /// </summary>
        /// <returns>The Control that represents this plus button</returns>
        System.Windows.Forms.Control GetControl();
    }
}
