/*
 * Declares a one-method interface so callers can run EnsureChildControls through it.
 */
namespace DevExpress.Web {

    #region Interface DevExpress.Web.IASPxWebControl
    public interface IASPxWebControl {
        void EnsureChildControls();
    }
    #endregion Interface DevExpress.Web.IASPxWebControl
}
