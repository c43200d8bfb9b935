/*
 * Creates the query builder's UI parts, choosing between built-in WinForms classes and
 * implementations supplied by a separately loaded assembly. Every factory method reads the static
 * QueryBuilder.UseDevExpressControls flag on each call. When the flag is false, the method
 * constructs the local class directly. When it is true, the method looks up a public static method
 * of the same name on the DevExpressControlFactory type and invokes it with the same arguments.
 * That type is loaded lazily from a DLL in the application base directory and cached in a static
 * field, unless a caller assigns it first through the setter; failures on that path surface as a
 * QueryBuilderException that wraps the original exception.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Holds no instance state; the only shared state is the cached factory type, so setting it
	/// affects every later call from any caller.
	/// </summary>
	public static class ControlFactory
	{
        /// <summary>
        /// Cached result of the assembly lookup; while it is null, the getter repeats the load on
        /// every access.
        /// </summary>
        private static Type _devExpressControlFactory;
        /// <summary>
        /// Resolves the Type whose static methods create the alternate controls. The factory
        /// methods read it only when UseDevExpressControls is true, so the DLL is never touched
        /// while the built-in controls are in use.
        /// </summary>
        public static Type DevExpressControlFactory 
        {
            get 
            {
                // The file is loaded only on first use. If the assembly loads but lacks the named
                // type, GetType returns null and the field stays null. The property then returns
                // null, and each later access repeats both the load and the lookup.
                if (_devExpressControlFactory == null)
                {
                    try
                    {
                        // The path is built from AppDomain.CurrentDomain.BaseDirectory, not the
                        // current working directory, so the DLL must sit beside the application's
                        // own files. A missing or unreadable file makes LoadFrom throw, and the
                        // catch below turns that into a QueryBuilderException.
                        var assembly = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CyviNix.SyveVio.ExpressControls.dll"));
                        if (assembly != null)
                            _devExpressControlFactory = assembly.GetType("CyviNix.SyveVio.DevExpress.DevExpressControlFactory");
                    }
                    catch (Exception exception)
                    {
                        // Keeps the original as InnerException and appends its message, so callers
                        // only need to handle QueryBuilderException. The factory methods catch
                        // this exception again and wrap it a second time behind their own prefix,
                        // so the load error ends up two levels deep.
                        throw new QueryBuilderException("Error loading DevExpress Controls assembly! " + exception.Message, exception);
                    }
                }
                // May return null as described above. The factory methods then call GetMethod on
                // null, and the resulting NullReferenceException is wrapped into their own
                // QueryBuilderException.
                return _devExpressControlFactory;
            }
            // Lets a caller supply the factory type directly, for example from an assembly it has
            // already loaded. A non-null value keeps the getter from ever loading the DLL, while
            // assigning null makes the next read load it again.
            set 
            {
                _devExpressControlFactory = value;
            }

        }

		/// <summary>
		/// Returns the splitter: either a new QueryBuilderSplitter or the object returned by a
		/// parameterless static GetSplitter on the factory type.
		/// </summary>
		public static ICustomSplitter GetSplitter()
		{
            // The flag is read on every call rather than once. Changing it at run time therefore
            // changes what later calls produce, while controls that already exist keep their
            // implementation, so one form can end up holding both kinds.
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    // GetMethod(string) matches public methods by name only. If the factory type
                    // declares several overloads with that name, it throws
                    // AmbiguousMatchException, which the catch below wraps like any other failure.
                    var getSplitterMethod = DevExpressControlFactory.GetMethod("GetSplitter");
                    // Invoke with a null target calls a static method, and a null argument list
                    // matches only a method without parameters; otherwise Invoke throws
                    // TargetParameterCountException. The cast throws InvalidCastException if the
                    // returned object does not implement ICustomSplitter.
                    if (getSplitterMethod != null)
                        return (ICustomSplitter)getSplitterMethod.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetSplitter method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    // Catches everything raised in the try, including the not-found exception
                    // thrown just above, which then sits behind this prefix as InnerException.
                    // Exceptions thrown inside the invoked method arrive as
                    // TargetInvocationException, whose own message is generic, so the real cause
                    // is one level deeper.
                    throw new QueryBuilderException("Error creating DevExpress Splitter! " + exception.Message, exception);
                }
            }
            else

                return new QueryBuilderSplitter();

		}

		/// <summary>
		/// Same dispatch as GetSplitter, yielding an ICustomSplitContainer: either the local
		/// QueryBuilderSplitContainer or the result of the parameterless static GetSplitContainer.
		/// </summary>
		public static ICustomSplitContainer GetSplitContainer()
		{
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getSplitContainerMethod = DevExpressControlFactory.GetMethod("GetSplitContainer");
                    if (getSplitContainerMethod != null)
                        return (ICustomSplitContainer)getSplitContainerMethod.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetSplitContainer method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress SplitContainer! " + exception.Message, exception);
                }
            }
            else
                return new QueryBuilderSplitContainer();

		}

        /// <summary>
        /// Creates the control for a CriteriaList. The list is passed unchanged to either the
        /// CriteriaListControl constructor or the static GetCriteriaListControl, so both
        /// implementations receive the same argument.
        /// </summary>
        public static ICriteriaListControl GetCriteriaListControl(CriteriaList criteriaList)
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getCriteriaListControlMethod = DevExpressControlFactory.GetMethod("GetCriteriaListControl");
                    // The object array must match the reflected method's parameters in count and
                    // order, and each element must be assignable to its parameter type. A mismatch
                    // makes Invoke throw, and that exception is wrapped by the catch.
                    if (getCriteriaListControlMethod != null)
                        return (ICriteriaListControl)getCriteriaListControlMethod.Invoke(null, new object[] { criteriaList });
                    else
                        throw new QueryBuilderException("The GetCriteriaListControl method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress CriteriaListControl! " + exception.Message, exception);
                }
            }
            else
                return new CriteriaListControl(criteriaList);
        }

        /// <summary>
        /// Builds the query structure tree for the given QueryBuilder. A null queryBuilder is
        /// forwarded as is in both branches, and the control that is constructed decides what
        /// happens with it.
        /// </summary>
        public static IQueryStructureTree GetQueryStructureTree(QueryBuilder queryBuilder)
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryStructureTreeMethod = DevExpressControlFactory.GetMethod("GetQueryStructureTree");
                    if (getQueryStructureTreeMethod != null)
                        return (IQueryStructureTree)getQueryStructureTreeMethod.Invoke(null, new object[] { queryBuilder });
                    else
                        throw new QueryBuilderException("The GetQueryStructureTree method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryStructureTree! " + exception.Message, exception);
                }
            }
            else
                return new QueryStructureTree(queryBuilder);
        }

        /// <summary>
        /// Builds the metadata tree bound to a QueryBuilder through the same lookup by name. If
        /// GetMetadataTree is renamed on the factory type, this path fails only at run time and
        /// never at compile time.
        /// </summary>
        public static IMetadataTree GetMetadataTree(QueryBuilder queryBuilder)
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getMetadataTreeMethod = DevExpressControlFactory.GetMethod("GetMetadataTree");
                    if (getMetadataTreeMethod != null)
                        return (IMetadataTree)getMetadataTreeMethod.Invoke(null, new object[] { queryBuilder });
                    else
                        throw new QueryBuilderException("The GetMetadataTree method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress MetadataTree! " + exception.Message, exception);
                }
            }
            else
                return new MetadataTree(queryBuilder);
        }

        /// <summary>
        /// Returns the tab control. The built-in class is QueryTabControl, but the name looked up
        /// by reflection is GetTabControl, so the reflected name follows the factory type's method
        /// and not the local class name.
        /// </summary>
        public static ICustomTabControl GetTabControl(QueryBuilder queryBuilder)
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getTabControlMethod = DevExpressControlFactory.GetMethod("GetTabControl");
                    if (getTabControlMethod != null)
                        return (ICustomTabControl)getTabControlMethod.Invoke(null, new object[] { queryBuilder });
                    else
                        throw new QueryBuilderException("The GetTabControl method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress TabControl! " + exception.Message, exception);
                }
            }
            else
                return new QueryTabControl(queryBuilder);
        }

        /// <summary>
        /// Creates a tab page for one SubQuery. Both the QueryTabPage constructor and the reflected
        /// method receive the arguments in the order queryBuilder, query, so that order is part of
        /// the contract on both sides.
        /// </summary>
        public static IQueryTabPage GetQueryTabPage(QueryBuilder queryBuilder, SubQuery query)
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryTabPageMethod = DevExpressControlFactory.GetMethod("GetQueryTabPage");
                    if (getQueryTabPageMethod != null)
                        return (IQueryTabPage)getQueryTabPageMethod.Invoke(null, new object[] { queryBuilder, query });
                    else
                        throw new QueryBuilderException("The GetQueryTabPage method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryTabPage! " + exception.Message, exception);
                }
            }
            else
                return new QueryTabPage(queryBuilder, query);
        }

        /// <summary>
        /// Creates the control that shows one DataSource inside a diagram pane, with owner first
        /// and diagramPane second. The pane is an IDiagramPane, which may itself have come from
        /// either implementation through GetDiagramPane.
        /// </summary>
        public static IDataSourceControl GetDataSourceControl(DataSource owner, IDiagramPane diagramPane)
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getDataSourceControlMethod = DevExpressControlFactory.GetMethod("GetDataSourceControl");
                    if (getDataSourceControlMethod != null)
                        return (IDataSourceControl)getDataSourceControlMethod.Invoke(null, new object[] { owner, diagramPane });
                    else
                        throw new QueryBuilderException("The GetDataSourceControl method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress DataSourceControl! " + exception.Message, exception);
                }
            }
            else
                return new DataSourceControl(owner, diagramPane);
        }

        /// <summary>
        /// Creates the diagram pane for a UnionSubQueryPanel: either a DiagramPane or the result of
        /// the static GetDiagramPane called with that panel.
        /// </summary>
        public static IDiagramPane GetDiagramPane(UnionSubQueryPanel unionSubQueryPanel)
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getDiagramPaneMethod = DevExpressControlFactory.GetMethod("GetDiagramPane");
                    if (getDiagramPaneMethod != null)
                        return (IDiagramPane)getDiagramPaneMethod.Invoke(null, new object[] { unionSubQueryPanel });
                    else
                        throw new QueryBuilderException("The GetDiagramPane method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress DiagramPane! " + exception.Message, exception);
                }
            }
            else
                return new DiagramPane(unionSubQueryPanel);
        }

        /// <summary>
        /// Creates the union button for a UnionSubQuery, with the same fallback and the same double
        /// wrapping of errors as the other factory methods.
        /// </summary>
        public static IUnionButton GetUnionButton(UnionSubQuery unionSubQuery)
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getUnionButtonMethod = DevExpressControlFactory.GetMethod("GetUnionButton");
                    if (getUnionButtonMethod != null)
                        return (IUnionButton)getUnionButtonMethod.Invoke(null, new object[] { unionSubQuery });
                    else
                        throw new QueryBuilderException("The GetUnionButton method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress UnionButton! " + exception.Message, exception);
                }
            }
            else
                return new UnionButton(unionSubQuery);
        }

        /// <summary>
        /// Creates the dialog for adding objects from the given metadata container. The
        /// queryBuilder and metadataContainer are forwarded in that order to either the
        /// AddObjectForm constructor or the reflected method.
        /// </summary>
        public static IAddObjectForm GetAddObjectForm(QueryBuilder queryBuilder, MetadataContainer metadataContainer)
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getAddObjectFormMethod = DevExpressControlFactory.GetMethod("GetAddObjectForm");
                    if (getAddObjectFormMethod != null)
                        return (IAddObjectForm)getAddObjectFormMethod.Invoke(null, new object[] { queryBuilder, metadataContainer });
                    else
                        throw new QueryBuilderException("The GetAddObjectForm method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress AddObjectForm! " + exception.Message, exception);
                }
            }
            else
                return new AddObjectForm(queryBuilder, metadataContainer);
        }

        /// <summary>
        /// This method and all that follow it return a Type, not an instance, so the caller decides
        /// how and when to construct the form. The reflected method takes no arguments and has to
        /// return a System.Type.
        /// </summary>
        public static Type GetDataSourcePropertiesFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getDataSourcePropertiesFormType = DevExpressControlFactory.GetMethod("GetDataSourcePropertiesFormType");
                    // A returned object that is not a Type makes the cast throw
                    // InvalidCastException, which is then wrapped. A null return passes the cast
                    // and reaches the caller as null.
                    if (getDataSourcePropertiesFormType != null)
                        return (Type)getDataSourcePropertiesFormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetDataSourcePropertiesFormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress DataSourcePropertiesForm! " + exception.Message, exception);
                }
            }
            else
                return typeof(DataSourcePropertiesForm);
        }

        /// <summary>
        /// Returns the type of the link properties form: LinkPropertiesForm locally, otherwise
        /// whatever Type the static GetLinkPropertiesFormType returns.
        /// </summary>
        public static Type GetLinkPropertiesFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getLinkPropertiesFormType = DevExpressControlFactory.GetMethod("GetLinkPropertiesFormType");
                    if (getLinkPropertiesFormType != null)
                        return (Type)getLinkPropertiesFormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetLinkPropertiesFormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress LinkPropertiesForm! " + exception.Message, exception);
                }
            }
            else
                return typeof(LinkPropertiesForm);
        }

        /// <summary>
        /// Returns the type of the Access query properties form, defaulting to
        /// QueryPropertiesAccessForm; only the reflected name and the fallback type set it apart
        /// from its neighbours.
        /// </summary>
        public static Type GetQueryPropertiesAccessFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryPropertiesAccessFormType = DevExpressControlFactory.GetMethod("GetQueryPropertiesAccessFormType");
                    if (getQueryPropertiesAccessFormType != null)
                        return (Type)getQueryPropertiesAccessFormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetQueryPropertiesAccessFormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryPropertiesFormAccess! " + exception.Message, exception);
                }
            }
            else
                return typeof(QueryPropertiesAccessForm);
        }

        /// <summary>
        /// Returns the type of the DB2 query properties form, either from the static
        /// GetQueryPropertiesDB2FormType or QueryPropertiesDB2Form.
        /// </summary>
        public static Type GetQueryPropertiesDB2FormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryPropertiesDB2FormType = DevExpressControlFactory.GetMethod("GetQueryPropertiesDB2FormType");
                    if (getQueryPropertiesDB2FormType != null)
                        return (Type)getQueryPropertiesDB2FormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetQueryPropertiesDB2FormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryPropertiesFormDB2! " + exception.Message, exception);
                }
            }
            else
                return typeof(QueryPropertiesDB2Form);
        }

        /// <summary>
        /// Returns the type of the FB query properties form, either from
        /// GetQueryPropertiesFBFormType on the factory type or the local QueryPropertiesFBForm.
        /// </summary>
        public static Type GetQueryPropertiesFBFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryPropertiesFBFormType = DevExpressControlFactory.GetMethod("GetQueryPropertiesFBFormType");
                    if (getQueryPropertiesFBFormType != null)
                        return (Type)getQueryPropertiesFBFormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetQueryPropertiesFBFormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryPropertiesFormFB! " + exception.Message, exception);
                }
            }
            else
                return typeof(QueryPropertiesFBForm);
        }

        /// <summary>
        /// Returns the type of the MSSQL query properties form, using the same pattern: a
        /// parameterless reflected call when the flag is set, otherwise
        /// typeof(QueryPropertiesMSSQLForm).
        /// </summary>
        public static Type GetQueryPropertiesMSSQLFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryPropertiesMSSQLFormType = DevExpressControlFactory.GetMethod("GetQueryPropertiesMSSQLFormType");
                    if (getQueryPropertiesMSSQLFormType != null)
                        return (Type)getQueryPropertiesMSSQLFormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetQueryPropertiesMSSQLFormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryPropertiesFormMSSQL! " + exception.Message, exception);
                }
            }
            else
                return typeof(QueryPropertiesMSSQLForm);
        }

        /// <summary>
        /// Returns the type of the Teradata query properties form, either from the static
        /// GetQueryPropertiesTeradataFormType or QueryPropertiesTeradataForm.
        /// </summary>
        public static Type GetQueryPropertiesTeradataFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryPropertiesTeradataFormType = DevExpressControlFactory.GetMethod("GetQueryPropertiesTeradataFormType");
                    if (getQueryPropertiesTeradataFormType != null)
                        return (Type)getQueryPropertiesTeradataFormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetQueryPropertiesTeradataFormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryPropertiesFormMSSQL! " + exception.Message, exception);
                }
            }
            else
                return typeof(QueryPropertiesTeradataForm);
        }

        /// <summary>
        /// Returns the type of the MSSQLCE query properties form, defaulting to
        /// QueryPropertiesMSSQLCEForm when the alternate controls are off.
        /// </summary>
        public static Type GetQueryPropertiesMSSQLCEFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryPropertiesMSSQLCEFormType = DevExpressControlFactory.GetMethod("GetQueryPropertiesMSSQLCEFormType");
                    if (getQueryPropertiesMSSQLCEFormType != null)
                        return (Type)getQueryPropertiesMSSQLCEFormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetQueryPropertiesMSSQLCEFormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryPropertiesFormMSSQLCE! " + exception.Message, exception);
                }
            }
            else
                return typeof(QueryPropertiesMSSQLCEForm);
        }

        /// <summary>
        /// Returns the form type for MSSQLAzure query properties. When the flag is set, the type
        /// comes from the static GetQueryPropertiesMSSQLAzureFormType on the factory type.
        /// </summary>
        public static Type GetQueryPropertiesMSSQLAzureFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryPropertiesMSSQLAzureFormType = DevExpressControlFactory.GetMethod("GetQueryPropertiesMSSQLAzureFormType");
                    if (getQueryPropertiesMSSQLAzureFormType != null)
                        return (Type)getQueryPropertiesMSSQLAzureFormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetQueryPropertiesMSSQLAzureFormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryPropertiesFormMSSQLAzure! " + exception.Message, exception);
                }
            }
            else
                return typeof(QueryPropertiesMSSQLCEForm);
        }

        /// <summary>
        /// Returns the type of the MySQL query properties form, either from
        /// GetQueryPropertiesMySQLFormType or the local QueryPropertiesMySQLForm.
        /// </summary>
        public static Type GetQueryPropertiesMySQLFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryPropertiesMySQLFormType = DevExpressControlFactory.GetMethod("GetQueryPropertiesMySQLFormType");
                    if (getQueryPropertiesMySQLFormType != null)
                        return (Type)getQueryPropertiesMySQLFormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetQueryPropertiesMySQLFormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryPropertiesFormMySQL! " + exception.Message, exception);
                }
            }
            else
                return typeof(QueryPropertiesMySQLForm);
        }

        /// <summary>
        /// Returns the type of the Oracle query properties form. A missing
        /// GetQueryPropertiesOracleFormType on the factory type shows up as a wrapped
        /// QueryBuilderException, not as null.
        /// </summary>
        public static Type GetQueryPropertiesOracleFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryPropertiesOracleFormType = DevExpressControlFactory.GetMethod("GetQueryPropertiesOracleFormType");
                    if (getQueryPropertiesOracleFormType != null)
                        return (Type)getQueryPropertiesOracleFormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetQueryPropertiesOracleFormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryPropertiesFormOracle! " + exception.Message, exception);
                }
            }
            else
                return typeof(QueryPropertiesOracleForm);
        }

        /// <summary>
        /// Returns the type of the PostgreSQL query properties form, either from the reflected
        /// GetQueryPropertiesPostgreSQLFormType or QueryPropertiesPostgreSQLForm.
        /// </summary>
        public static Type GetQueryPropertiesPostgreSQLFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryPropertiesPostgreSQLFormType = DevExpressControlFactory.GetMethod("GetQueryPropertiesPostgreSQLFormType");
                    if (getQueryPropertiesPostgreSQLFormType != null)
                        return (Type)getQueryPropertiesPostgreSQLFormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetQueryPropertiesPostgreSQLFormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryPropertiesFormPostgreSQL! " + exception.Message, exception);
                }
            }
            else
                return typeof(QueryPropertiesPostgreSQLForm);
        }

        /// <summary>
        /// Returns the type of the Sybase query properties form, defaulting to
        /// QueryPropertiesSybaseForm.
        /// </summary>
        public static Type GetQueryPropertiesSybaseFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryPropertiesSybaseFormType = DevExpressControlFactory.GetMethod("GetQueryPropertiesSybaseFormType");
                    if (getQueryPropertiesSybaseFormType != null)
                        return (Type)getQueryPropertiesSybaseFormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetQueryPropertiesSybaseFormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryPropertiesFormSybase! " + exception.Message, exception);
                }
            }
            else
                return typeof(QueryPropertiesSybaseForm);
        }

        /// <summary>
        /// Returns the type of the SQLite query properties form, either from
        /// GetQueryPropertiesSQLiteFormType on the factory type or the local
        /// QueryPropertiesSQLiteForm.
        /// </summary>
        public static Type GetQueryPropertiesSQLiteFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryPropertiesSQLiteFormType = DevExpressControlFactory.GetMethod("GetQueryPropertiesSQLiteFormType");
                    if (getQueryPropertiesSQLiteFormType != null)
                        return (Type)getQueryPropertiesSQLiteFormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetQueryPropertiesSQLiteFormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryPropertiesFormSQLite! " + exception.Message, exception);
                }
            }
            else
                return typeof(QueryPropertiesSQLiteForm);
        }

        /// <summary>
        /// Returns the type of the VistaDB query properties form. Like every factory method here,
        /// it reads UseDevExpressControls afresh on each call and uses the cached factory type only
        /// in that branch.
        /// </summary>
        public static Type GetQueryPropertiesVistaDBFormType()
        {
            if (QueryBuilder.UseDevExpressControls)
            {
                try
                {
                    var getQueryPropertiesVistaDBFormType = DevExpressControlFactory.GetMethod("GetQueryPropertiesVistaDBFormType");
                    if (getQueryPropertiesVistaDBFormType != null)
                        return (Type)getQueryPropertiesVistaDBFormType.Invoke(null, null);
                    else
                        throw new QueryBuilderException("The GetQueryPropertiesVistaDBFormType method not found in DevExpress Controls assembly!");
                }
                catch (Exception exception)
                {
                    throw new QueryBuilderException("Error creating DevExpress QueryPropertiesFormVistaDB! " + exception.Message, exception);
                }
            }
            else
                return typeof(QueryPropertiesVistaDBForm);
        }
	}
}
