/*
 * Exposes read-only flags about the client browser's platform: Windows, macOS, mobile macOS,
 * mobile Android, and an MSTouch flag.
 */
#region Using Directives

using System.Web;

#endregion

namespace DevExpress.Web {
    #region Interface DevExpress.Web.IBrowserPlatformProvider
    public interface IBrowserPlatformProvider {
        bool IsWindows { get; }
        bool IsMacOS { get; }
        bool IsMacOSMobile { get; }
        bool IsAndroidMobile { get; }
        bool IsMSTouch { get; }
    }
    #endregion Interface DevExpress.Web.IBrowserPlatformProvider
}
