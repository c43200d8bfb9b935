/*
 * One bit per IDE version, so versions combine with bitwise OR.
 */
namespace ToolboxManager
{
    public enum IDE
    {
        VS2005 = 0x0001,
        VS2008 = 0x0002,
        VS2010 = 0x0004,
        VS2012 = 0x0008,
        VS2013 = 0x0010,
        VS2015 = 0x0020,
        /// <summary>
        /// 0x3F sets all six version bits.
        /// </summary>
        All = 0x003F
    }
}
