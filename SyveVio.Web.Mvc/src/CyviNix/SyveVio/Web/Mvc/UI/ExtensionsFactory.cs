using System;
using System.Linq.Expressions;
using System.Web.Mvc;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
    /// <summary>
    /// Class of extensions factory with additional features.
    /// </summary>
    /// <typeparam name="ModelType">Model type</typeparam>
    public class ExtensionsFactory<ModelType> : ExtensionsFactory
    {
        /// <summary>
        /// One shared instance exists per closed ModelType, created when that generic type is first
        /// used, and every caller of InstanceInternal gets that same object.
        /// </summary>
        private static ExtensionsFactory<ModelType> instance = new ExtensionsFactory<ModelType>();

        internal static ExtensionsFactory<ModelType> InstanceInternal
        {
            get { return instance; }
        }

        #region Support methods

        /// <summary>
        /// Returns type of model field by expression.
        /// </summary>
        /// <typeparam name="ValueType">Field type</typeparam>
        /// <param name="expression">Expression to the model field</param>
        /// <returns>Returns type of model field by expression</returns>
        private Type GetValueTypeByExpression<ValueType>(Expression<Func<ModelType, ValueType>> expression)
        {
            ModelMetadata modelMetadata = GetModelMetadataByExpression(expression);
            Type valueType = (modelMetadata != null && modelMetadata.ModelType != null) ? modelMetadata.ModelType : null;

            if (valueType != null)
            {
                // Nullable types are unwrapped, so a field declared as int? gives int.
                // Non-nullable types pass through unchanged.
                return Nullable.GetUnderlyingType(valueType) ?? valueType;
            }

            // Missing metadata, or metadata without a model type, gives null rather than an
            // exception.
            return null;
        }

        /// <summary>
        /// Returns an instance of ModelMetadata object by expression.
        /// </summary>
        /// <typeparam name="ValueType">Field type</typeparam>
        /// <param name="expression">Expression to the model field</param>
        /// <returns>Returns an instance of ModelMetadata object by expression</returns>
        private ModelMetadata GetModelMetadataByExpression<ValueType>(Expression<Func<ModelType, ValueType>> expression)
        {
            // The cast throws InvalidCastException unless the stored helper was created for this
            // same ModelType.
            HtmlHelper<ModelType> helper = (HtmlHelper<ModelType>) HtmlHelperExtension.HtmlHelper;
            return ModelMetadata.FromLambdaExpression<ModelType, ValueType>(expression, helper.ViewData);
        }

        #endregion
    }
}
