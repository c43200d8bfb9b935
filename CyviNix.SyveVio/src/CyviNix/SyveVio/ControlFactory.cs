using System;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace CyviNix.SyveVio
{
	/// <summary>
    /// Provides methods to create controls, relying on the QueryBuilder.UseDevExpressControls flag
	/// </summary>
    public static class ControlFactory
    {
        private static Type _devExpressControlFactory;

        public static Type DevExpressControlFactory
        {
            get
            {
                if (_devExpressControlFactory == null)
                {
                    try
                    {
                        var assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyveVio.DevExpressControlFactory.dll"));
                        if (assembly != null)
                            _devExpressControlFactory = assembly.GetType("CyviNix.SyveVio.DevExpressControlFactory");
                    }
                    catch (Exception ex)
                    {
                        throw new QueryBuilderException("Unable to load DevExpressControlFactory: " + ex.Message, ex);
                    }
                }

                return _devExpressControlFactory;
            }
            set
            {
                _devExpressControlFactory = value;
            }
        }
        
        #region Controls

        #region Design pane

        public static ICustomSplitter GetSplitter()
		{
		    if (QueryBuilder.UseDevExpressControls)
		    {
		        try
		        {
		            var mi = DevExpressControlFactory.GetMethod("CreateSplitter");
		            if (mi != null)
                        return (ICustomSplitter)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreateSplitter' static method.");
                }
                catch (Exception ex)
		        {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
		                ex);
                }
            }

			return new QueryBuilderSplitter();
		}

		public static ICustomSplitContainer GetSplitContainer()
		{
		    if (QueryBuilder.UseDevExpressControls)
		    {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("CreateSplitContainer");
                    if (mi != null)
                        return (ICustomSplitContainer)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreateSplitContainer' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return new QueryBuilderSplitContainer();
		}

        public static IQueryColumnListControl GetQueryColumnListControl(QueryColumnList queryColumnList)
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("CreateQueryColumnListControl");
                    if (mi != null)
                        return (IQueryColumnListControl)mi.Invoke(null, new object[] { queryColumnList });

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreateQueryColumnListControl' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }


            return new QueryColumnListControl(queryColumnList);
        }

        public static ICustomTreeView GetCustomTreeView()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("CreateCustomTreeView");
                    if (mi != null)
                        return (ICustomTreeView)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreateCustomTreeView' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }


            return new CustomTreeView();
        }

        public static ICustomTabControl GetTabControl(QueryBuilder queryBuilder)
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("CreateTabControl");
                    if (mi != null)
                        return (ICustomTabControl)mi.Invoke(null, new object[] { queryBuilder });

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreateTabControl' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }


            return queryBuilder.PanesConfigurationOptions.SubQueryTabsVisible
                ? new QueryTabControl2(queryBuilder)
                : new QueryTabControl(queryBuilder);
        }

        public static IQueryTabPage GetQueryTabPage(QueryBuilder queryBuilder, SubQuery query)
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("CreateQueryTabPage");
                    if (mi != null)
                        return (IQueryTabPage)mi.Invoke(null, new object[] { queryBuilder, query });

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreateQueryTabPage' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }
            return queryBuilder.PanesConfigurationOptions.SubQueryTabsVisible
                ? new QueryTabPage(queryBuilder, query)
                : new SubQueryTabPage(queryBuilder, query);
        }

		public static IDataSourceControl GetDataSourceControl(DataSource owner, IDesignPane designPane)
		{
		    if (QueryBuilder.UseDevExpressControls)
		    {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("CreateDataSourceControl");
                    if (mi != null)
                        return (IDataSourceControl)mi.Invoke(null, new object [] {owner, designPane});

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreateDataSourceControl' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

		    return new DataSourceControl(owner, designPane);
		}

		public static IDesignPane GetDesignPane(UnionSubQueryPanel unionSubQueryPanel)
		{
		    if (QueryBuilder.UseDevExpressControls)
		    {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("CreateDesignPane");
                    if (mi != null)
                        return (IDesignPane)mi.Invoke(null, new object[] { unionSubQueryPanel });

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreateDesignPane' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

		    return new DesignPane(unionSubQueryPanel);
		}

		public static IUnionButton GetUnionButton(UnionSubQuery unionSubQuery)
		{
		    if (QueryBuilder.UseDevExpressControls)
		    {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("CreateUnionButton");
                    if (mi != null)
                        return (IUnionButton)mi.Invoke(null, new object[] { unionSubQuery });

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreateUnionButton' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

		    return new UnionButton(unionSubQuery);
		}

		public static ISimpleButton GetPlusButton(UnionNavBar unionNavBar)
		{
		    if (QueryBuilder.UseDevExpressControls)
		    {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("CreatePlusButton");
                    if (mi != null)
                        return (ISimpleButton)mi.Invoke(null, new object[] { unionNavBar });

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreatePlusButton' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

		    return new UnionPlusButton(unionNavBar);
		}

		#endregion

		#region Forms

		public static IAddObjectForm GetAddObjectForm(QueryBuilder queryBuilder)
		{
		    if (QueryBuilder.UseDevExpressControls)
		    {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("CreateAddObjectForm");
                    if (mi != null)
                        return (IAddObjectForm)mi.Invoke(null, new object[] { queryBuilder });

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreateObjectForm' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

		    return new AddObjectForm(queryBuilder);
		}

        #endregion

        #region Infrastructure controls

        public static ICustomContextMenu GetCustomContextMenu()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("CreateContextMenu");
                    if (mi != null)
                        return (ICustomContextMenu)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreateContextMenu' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return new ContextMenu();
        }

        public static ICustomSubMenu GetCustomSubMenu()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("CreateSubMenu");
                    if (mi != null)
                        return (ICustomSubMenu)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreateSubMenu' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return new DefaultSubMenu();
        }

        public static ICustomMenuItem GetCustomMenuItem()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("CreateMenuItem");
                    if (mi != null)
                        return (ICustomMenuItem)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreateMenuItem' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return new CustomMenuItem();
        }

        public static ISearchBox GetSearchBox()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("CreateSearchBox");
                    if (mi != null)
                        return (ISearchBox)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'CreateSearchBox' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return new SearchBox();
        }

        public static Type GetDataSourcePropertiesFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetDataSourcePropertiesFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetDataSourcePropertiesFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(DataSourcePropertiesForm);
        }

        public static ICustomTextBox GetCustomTextBox()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetCustomTextBox");
                    if (mi != null)
                        return (ICustomTextBox)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetCustomTextBox' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return new TextBoxWrapper();
        }

        public static ICustomComboBox GetCustomComboBox()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetCustomComboBox");
                    if (mi != null)
                        return (ICustomComboBox)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetCustomComboBox' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return new ComboBoxWrapper();
        }

        public static IFocuslessButton GetFocuslessButton()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetFocuslessButton");
                    if (mi != null)
                        return (IFocuslessButton)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetFocuslessButton' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return new FocuslessButton();
        }

        public static ICustomDateTimePicker GetCustomDateTimePicker()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetCustomDateTimePicker");
                    if (mi != null)
                        return (ICustomDateTimePicker)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetCustomDateTimePicker' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return new DateTimePickerWrapper();
        }

        public static Type GetLinkPropertiesFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetLinkPropertiesFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetLinkPropertiesFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(LinkPropertiesForm);
        }

        public static IUserQueriesView GetUserQueriesView()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetUserQueriesView");
                    if (mi != null)
                        return (IUserQueriesView)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetUserQueriesView' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return new DefaultUserQueriesView();
        }

#if CRITERIA_BUILDER
        // The CriteriaBuilder control (and DefaultFloatingList) is in no file of the repository, so this
        // factory method is left out of the build with it.
        public static IFloatingList GetFloatingList(CriteriaBuilder.CriteriaBuilder criteriaBuilder)
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetFloatingList");
                    if (mi != null)
                        return (IFloatingList)mi.Invoke(null, new object[] { criteriaBuilder });

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetFloatingList' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return new DefaultFloatingList(criteriaBuilder);
        }
#endif

        public static IMultiLineEditor GetMultiLineEditor()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetMultiLineEditor");
                    if (mi != null)
                        return (IMultiLineEditor)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetMultiLineEditor' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return new DefaultMultiLineEditor();
        }

        #endregion

        #endregion

        #region Forms

        #region Query properties

        public static Type GetQueryPropertiesAccessFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesAccessFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesAccessFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesAccessForm);
        }

        public static Type GetQueryPropertiesDB2FormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesDB2FormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesDB2FormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesDB2Form);
        }

        public static Type GetQueryPropertiesFBFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesFBFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesFBFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesFBForm);
        }

        public static Type GetQueryPropertiesMSSQLFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesMSSQLFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesMSSQLFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesMSSQLForm);
        }

        public static Type GetQueryPropertiesMSSQLCEFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesMSSQLCEFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesMSSQLCEFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesMSSQLCEForm);
        }

        public static Type GetQueryPropertiesMSSQLAzureFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesMSSQLAzureFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesMSSQLAzureFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesMSSQLCEForm);
        }

        public static Type GetQueryPropertiesMySQLFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesMySQLFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesMySQLFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesMySQLForm);
        }

        public static Type GetQueryPropertiesOracleFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesOracleFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesOracleFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesOracleForm);
        }

        public static Type GetQueryPropertiesPostgreSQLFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesPostgreSQLFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesPostgreSQLFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesPostgreSQLForm);
        }

        public static Type GetQueryPropertiesSybaseFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesSybaseFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesSybaseFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesSybaseForm);
        }

        public static Type GetQueryPropertiesSQLiteFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesSQLiteFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesSQLiteFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesSQLiteForm);
        }

        public static Type GetQueryPropertiesVistaDBFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesVistaDBFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesVistaDBFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesVistaDBForm);
        }

        public static Type GetQueryPropertiesTeradataFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesTeradataFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesTeradataFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesTeradataForm);
        }

        public static Type GetQueryPropertiesAdvantageFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesAdvantageFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesAdvantageFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesAdvantageForm);
        }

        public static Type GetQueryPropertiesNetezzaFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesNetezzaFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesNetezzaFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesNetezzaForm);
        }

        public static Type GetQueryPropertiesSapHanaFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var mi = DevExpressControlFactory.GetMethod("GetQueryPropertiesSapHanaFormType");
                    if (mi != null)
                        return (Type)mi.Invoke(null, null);

                    throw new QueryBuilderException("DevExpressControlFactory does not have the required 'GetQueryPropertiesSapHanaFormType' static method.");
                }
                catch (Exception ex)
                {
                    throw new QueryBuilderException("Unable to create object using DevExpressControlFactory: " + ex.Message,
                        ex);
                }
            }

            return typeof(QueryPropertiesSapHanaForm);
        }

        #endregion

        #endregion
    }
}
