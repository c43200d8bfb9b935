/*
 * Hands out the concrete user interface pieces of a query builder, creating each one and returning
 * it through its interface so that callers only ever deal with the interfaces. The construction
 * arguments pass straight through to the constructors. Nothing is cached or shared here, so each
 * call builds a new object. The second group of methods returns form types instead of instances,
 * one per database dialect, and leaves to the caller when and how each form gets created.
 */
using System;
namespace CyviNix.SyveVio
{
    public static class DevExpressControlFactory
    {
        #region Base class factory methods

        /// <summary>
        /// Keeps no state, so every call builds a fresh splitter. Two calls never share an
        /// instance, and the caller owns what it receives.
        /// </summary>
        public static ICustomSplitter GetSplitter()
        {
            return new DevExpressSplitter();
        }

        public static ICustomSplitContainer GetSplitContainer()
        {
            return new DevExpressSplitContainer();
        }

        /// <summary>
        /// The criteria list goes to the constructor unchecked, so how a null argument behaves
        /// depends on the control being built, not on this factory.
        /// </summary>
        public static ICriteriaListControl GetCriteriaListControl(CriteriaList criteriaList)
        {
            return new DevExpressCriteriaListControl(criteriaList);
        }

        public static IQueryStructureTree GetQueryStructureTree(QueryBuilder queryBuilder)
        {
            return new DevExpressQueryStructureTree(queryBuilder);
        }

        public static IMetadataTree GetMetadataTree(QueryBuilder queryBuilder)
        {
            return new DevExpressMetadataTree(queryBuilder);
        }

        public static ICustomTabControl GetTabControl(QueryBuilder queryBuilder)
        {
            return new DevExpressTabControl(queryBuilder);
        }

        public static IQueryTabPage GetQueryTabPage(QueryBuilder queryBuilder, SubQuery query)
        {
            return new DevExpressQueryTabPage(queryBuilder, query);
        }

        /// <summary>
        /// Needs both the owning data source and the hosting pane, so a caller must already hold a
        /// diagram pane, for example one from GetDiagramPane, before requesting a data source
        /// control.
        /// </summary>
        public static IDataSourceControl GetDataSourceControl(DataSource owner, IDiagramPane diagramPane)
        {
            return new DevExpressDataSourceControl(owner, diagramPane);
        }

        public static IDiagramPane GetDiagramPane(UnionSubQueryPanel unionSubQueryPanel)
        {
            return new DevExpressDiagramPane(unionSubQueryPanel);
        }

        public static IUnionButton GetUnionButton(UnionSubQuery unionSubQuery)
        {
            return new DevExpressUnionButton(unionSubQuery);
        }

        public static IAddObjectForm GetAddObjectForm(QueryBuilder queryBuilder, MetadataContainer metadataContainer)
        {
            return new DevExpressAddObjectForm(queryBuilder, metadataContainer);
        }

        #endregion

        #region WinForms designers

        /// <summary>
        /// From here on the methods return a Type, not an object. Nothing is created, so the caller
        /// chooses when to instantiate the form and through which constructor.
        /// </summary>
        public static Type GetDataSourcePropertiesFormType()
        {
            return typeof(DevExpressDataSourcePropertiesForm);
        }

        public static Type GetLinkPropertiesFormType()
        {
            return typeof(DevExpressLinkPropertiesForm);
        }

        public static Type GetQueryPropertiesAccessFormType()
        {
            return typeof(DevExpressQueryPropertiesAccessForm);
        }

        /// <summary>
        /// Each dialect-specific properties form has its own getter, and there is no lookup by
        /// dialect name. Supporting another dialect therefore means adding another method alongside
        /// these.
        /// </summary>
        public static Type GetQueryPropertiesDB2FormType()
        {
            return typeof(DevExpressQueryPropertiesDB2Form);
        }

        public static Type GetQueryPropertiesFBFormType()
        {
            return typeof(DevExpressQueryPropertiesFBForm);
        }

        public static Type GetQueryPropertiesMSSQLFormType()
        {
            return typeof(DevExpressQueryPropertiesMSSQLForm);
        }

        public static Type GetQueryPropertiesMSSQLCEFormType()
        {
            return typeof(DevExpressQueryPropertiesMSSQLCEForm);
        }

        public static Type GetQueryPropertiesMySQLFormType()
        {
            return typeof(DevExpressQueryPropertiesMySQLForm);
        }

        public static Type GetQueryPropertiesOracleFormType()
        {
            return typeof(DevExpressQueryPropertiesOracleForm);
        }

        public static Type GetQueryPropertiesPostgreSQLFormType()
        {
            return typeof(DevExpressQueryPropertiesPostgreSQLForm);
        }

        public static Type GetQueryPropertiesSybaseFormType()
        {
            return typeof(DevExpressQueryPropertiesSybaseForm);
        }

        public static Type GetQueryPropertiesSQLiteFormType()
        {
            return typeof(DevExpressQueryPropertiesSQLiteForm);
        }

        public static Type GetQueryPropertiesVistaDBFormType()
        {
            return typeof(DevExpressQueryPropertiesVistaDBForm);
        }

        public static Type GetQueryPropertiesTeradataFormType()
        {
            return typeof(DevExpressQueryPropertiesTeradataForm);
        }

        #endregion
    }

}
