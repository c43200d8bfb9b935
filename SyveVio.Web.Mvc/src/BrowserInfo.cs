/*
 * Holds five platform flags for IBrowserPlatformProvider; their setters are private, so code
 * outside this class can only read them.
 */
using System.Web;
using DevExpress.Web;

public class BrowserInfo : IBrowserPlatformProvider
{
    public bool IsWindows { get; private set; }
    public bool IsMacOS { get; private set; }
    public bool IsMacOSMobile { get; private set; }
    public bool IsAndroidMobile { get; private set; }
    public bool IsMSTouch { get; private set; }
}
