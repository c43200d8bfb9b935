/*
 * Declares a delegate that returns an IStateManager for a given object and takes a create flag.
 */
namespace DevExpress.Web {
    using System.Web.UI;

    #region Class DevExpress.Web.GetStateManagerObject
    public delegate IStateManager GetStateManagerObject(object obj, bool create);
    #endregion Class DevExpress.Web.GetStateManagerObject
}
