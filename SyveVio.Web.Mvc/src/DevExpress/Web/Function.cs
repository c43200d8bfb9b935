/*
 * Declares a generic delegate that maps one TArg argument to a TResult.
 */
namespace DevExpress.Web {
    #region Class DevExpress.Web.Function
    public delegate TResult Function<TResult, TArg>(TArg obj);
    #endregion Class DevExpress.Web.Function

}
