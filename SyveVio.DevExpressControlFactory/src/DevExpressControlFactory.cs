using System;
using CyviNix.SyveVio.CriteriaBuilder;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// A static class that contains methods to instantiate all implementations of the <see cref="IControlFactory"/> interface.
	/// </summary>
	public static class DevExpressControlFactory
	{
		/// <summary>
		/// Returns an instance of ICustomSplitter interface
		/// that represents the splitter control.
		/// </summary>
		/// <returns>An instance of ICustomSplitter interface.</returns>
		public static ICustomSplitter CreateSplitter()
		{
			// Every method in this class builds a fresh control on each call; nothing is cached or
			// shared between calls. Two calls give two independent controls, and each caller owns
			// and must dispose the one it gets.
			return new DevExpressSplitter();
		}

		/// <summary>
		/// Returns an instance of ICustomSplitContainer interface
		/// that represents the split container which contains one or two panels.
		/// </summary>
		/// <returns>An instance of ICustomSplitContainer interface.</returns>
		public static ICustomSplitContainer CreateSplitContainer()
		{
			return new DevExpressSplitContainer();
		}

		/// <summary>
		/// Returns an instance of IQueryColumnListControl interface
		/// that represents a control containing the columns of the query builder.
		/// </summary>
		/// <param name="queryColumnList">A QueryColumnList object containing the columns of the query builder.</param>
		/// <returns>An instance of IQueryColumnListControl interface.</returns>
		public static IQueryColumnListControl CreateQueryColumnListControl(QueryColumnList queryColumnList)
		{
			// The column list is handed straight to the control with no null check here, so any
			// check on a missing list happens in the control's constructor.
			return new DevExpressQueryColumnListControl(queryColumnList);
		}

		/// <summary>
		/// Returns an instance of ICustomTreeView interface
		/// that represents the tree control.
		/// </summary>
		/// <returns>An instance of ICustomTreeView interface.</returns>
		public static ICustomTreeView CreateCustomTreeView()
		{
			return new DevExpressCustomTreeView();
		}

		/// <summary>
		/// Returns an instance of ICustomTabControl interface
		/// that represents the tab control.
		/// </summary>
		/// <param name="queryBuilder">The QueryBuilder object containing queries.</param>
		/// <returns>An instance of ICustomTabControl interface.</returns>
		public static ICustomTabControl CreateTabControl(QueryBuilder queryBuilder)
		{
			// The query builder passes straight through, so a tab control made here is tied to the
			// builder given and never to another.
			return new DevExpressTabControl(queryBuilder);
		}

		/// <summary>
		/// Returns an instance of IQueryTabPage interface
		/// that represents the query tab page.
		/// </summary>
		/// <param name="queryBuilder">The QueryBuilder object that contains the query.</param>
		/// <param name="query">The SubQuery object that belongs to the query tab page.</param>
		/// <returns>An instance of IQueryTabPage interface.</returns>
		public static IQueryTabPage CreateQueryTabPage(QueryBuilder queryBuilder, SubQuery query)
		{
			// Both arguments go to the page unchanged; the page's own constructor decides whether
			// the query must belong to the builder.
			return new DevExpressQueryTabPage(queryBuilder, query);
		}

		/// <summary>
		/// Returns an instance of IDataSourceControl interface
		/// that represents the data source control.
		/// </summary>
		/// <param name="owner">The DataSource object that represents the data source.</param>
		/// <param name="DesignPane">The IDesignPane object that represents the design pane.</param>
		/// <returns>An instance of IDataSourceControl interface.</returns>
		public static IDataSourceControl CreateDataSourceControl(DataSource owner, IDesignPane DesignPane)
		{
			// The owner and design pane pass through as given; this method adds no check that the
			// pane is the one that holds the data source.
			return new DevExpressDataSourceControl(owner, DesignPane);
		}

		/// <summary>
		/// Returns an instance of IDesignPane interface
		/// that represents the design pane control.
		/// </summary>
		/// <param name="unionSubQueryPanel">The UnionSubQueryPanel object that represents the panel which contains a union subquery.</param>
		/// <returns>An instance of IDesignPane interface.</returns>
		public static IDesignPane CreateDesignPane(UnionSubQueryPanel unionSubQueryPanel)
		{
			// A new design pane is made for each panel passed in; calling this twice for one panel
			// gives two separate panes.
			return new DevExpressDesignPane(unionSubQueryPanel);
		}

		/// <summary>
		/// Returns an instance of IUnionButton interface
		/// that represents the union button control.
		/// </summary>
		/// <param name="unionSubQuery">The UnionSubQuery object that represents the union subquery.</param>
		/// <returns>An instance of IUnionButton interface.</returns>
		public static IUnionButton CreateUnionButton(UnionSubQuery unionSubQuery)
		{
			// Each union subquery gets its own button instance, made from the subquery passed.
			return new DevExpressUnionButton(unionSubQuery);
		}

		/// <summary>
		/// Returns an instance of ISimpleButton interface
		/// that represents the plus button control.
		/// </summary>
		/// <param name="unionNavBar">The UnionNavBar object that represents the navigation bar which panels contain union groups.</param>
		/// <returns>An instance of ISimpleButton interface.</returns>
		public static ISimpleButton CreatePlusButton(UnionNavBar unionNavBar)
		{
			// The navigation bar passes straight to the button; this method keeps no reference to
			// it.
			return new DevExpressPlusButton(unionNavBar);
		}

		/// <summary>
		/// Returns an instance of ISimpleButton interface
		/// that represents the operator button control.
		/// </summary>
		/// <returns>An instance of ISimpleButton interface.</returns>
		public static ISimpleButton GetOperatorButton()
		{
			// The operator button takes no arguments, so every instance starts in the same state.
			return new DevExpressOperatorButton();
		}

		/// <summary>
		/// Returns an instance of IAddObjectForm interface
		/// that represents the Query Builder Form containing tables and subqueries.
		/// </summary>
		/// <param name="queryBuilder">The QueryBuilder object that contains tables.</param>
		/// <returns>An instance of IAddObjectForm interface.</returns>
		public static IAddObjectForm CreateAddObjectForm(QueryBuilder queryBuilder)
		{
			// A new form is built on every call, so a caller that shows it more than once must
			// keep its own reference instead of asking again.
			return new DevExpressAddObjectForm(queryBuilder);
		}

		/// <summary>
		/// Returns an instance of ISearchBox interface
		/// that represents the search box used to search objects.
		/// </summary>
		/// <returns>An instance of ISearchBox interface.</returns>
		public static ISearchBox CreateSearchBox()
		{
			return new DevExpressSearchBox();
		}

		/// <summary>
		/// Returns an instance of IExpressionEditorView interface
		/// that represents the Expression Editor View containg functions and syntax examples.
		/// </summary>
		/// <returns>An instance of IExpressionEditorView interface.</returns>
		public static IExpressionEditorView GetExpressionEditorView()
		{
			return new DevExpressExpressionEditorView();
		}

		/// <summary>
		/// Returns a Type of DevExpressDataSourcePropertiesForm
		/// that represents the Data Source Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressDataSourcePropertiesForm.</returns>
		public static Type GetDataSourcePropertiesFormType()
		{
			// This returns the form's type rather than an instance, so no form is built here and
			// each call costs nothing. Whoever takes the type creates the form and owns its
			// lifetime, so a form that needs constructor arguments must still match what that
			// caller passes.
			return typeof(DevExpressDataSourcePropertiesForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressLinkPropertiesForm
		/// that represents the Link Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressLinkPropertiesForm.</returns>
		public static Type GetLinkPropertiesFormType()
		{
			// Only the type is handed out, as with the data source properties form, and the caller
			// builds the form. A replacement type has to derive from or stand in for this form
			// closely enough that the caller's construction and use still work.
			return typeof(DevExpressLinkPropertiesForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesAccessForm which represents the MS Access Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesAccessForm.</returns>
		public static Type GetQueryPropertiesAccessFormType()
		{
			// The per-database property forms are all exposed as types, so the caller can choose
			// one by database and create it when needed. Swapping one needs only a change to its
			// typeof expression here.
			return typeof(DevExpressQueryPropertiesAccessForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesDB2Form which represents the IBM DB2 Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesDB2Form.</returns>
		public static Type GetQueryPropertiesDB2FormType()
		{
			return typeof(DevExpressQueryPropertiesDB2Form);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesFBForm which represents the Firebird/InterBase Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesFBForm.</returns>
		public static Type GetQueryPropertiesFBFormType()
		{
			return typeof(DevExpressQueryPropertiesFBForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesMSSQLForm which represents the MS SQL Server Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesMSSQLForm.</returns>
		public static Type GetQueryPropertiesMSSQLFormType()
		{
			return typeof(DevExpressQueryPropertiesMSSQLForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesMSSQLCEForm which represents the MS SQL CE Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesMSSQLCEForm.</returns>
		public static Type GetQueryPropertiesMSSQLCEFormType()
		{
			return typeof(DevExpressQueryPropertiesMSSQLCEForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesMySQLForm which represents the MySQL Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesMySQLForm.</returns>
		public static Type GetQueryPropertiesMySQLFormType()
		{
			return typeof(DevExpressQueryPropertiesMySQLForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesOracleForm which represents the Oracle Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesOracleForm.</returns>
		public static Type GetQueryPropertiesOracleFormType()
		{
			return typeof(DevExpressQueryPropertiesOracleForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesPostgreSQLForm which represents the PostgreSQL Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesPostgreSQLForm.</returns>
		public static Type GetQueryPropertiesPostgreSQLFormType()
		{
			return typeof(DevExpressQueryPropertiesPostgreSQLForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesSybaseForm which represents the Sybase Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesSybaseForm.</returns>
		public static Type GetQueryPropertiesSybaseFormType()
		{
			return typeof(DevExpressQueryPropertiesSybaseForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesMSSQLAzureForm which represents the MS SQL Azure Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesMSSQLAzureForm.</returns>
		public static Type GetQueryPropertiesMSSQLAzureFormType()
		{
			return typeof(DevExpressQueryPropertiesMSSQLAzureForm);
		}

		/// <summary>
		/// Returns the Type of the Netezza Query Properties Form. No DevExpress-styled Netezza form
		/// exists, so the core's form is handed out.
		/// </summary>
		/// <returns>A Type of QueryPropertiesNetezzaForm.</returns>
		public static Type GetQueryPropertiesNetezzaFormType()
		{
			return typeof(QueryPropertiesNetezzaForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesSQLiteForm which represents the SQLite Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesSQLiteForm.</returns>
		public static Type GetQueryPropertiesSQLiteFormType()
		{
			return typeof(DevExpressQueryPropertiesSQLiteForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesVistaDBForm which represents the VistaDB Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesVistaDBForm.</returns>
		public static Type GetQueryPropertiesVistaDBFormType()
		{
			return typeof(DevExpressQueryPropertiesVistaDBForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesTeradataForm which represents the Teradata Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesTeradataForm.</returns>
		public static Type GetQueryPropertiesTeradataFormType()
		{
			return typeof(DevExpressQueryPropertiesTeradataForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesAdvantageForm which represents the Advantage Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesAdvantageForm.</returns>
		public static Type GetQueryPropertiesAdvantageFormType()
		{
			return typeof(DevExpressQueryPropertiesAdvantageForm);
		}

		/// <summary>
		/// Returns a Type of DevExpressQueryPropertiesSapHanaForm which represents the SAP HANA Query Properties Form.
		/// </summary>
		/// <returns>A Type of DevExpressQueryPropertiesSapHanaForm.</returns>
		public static Type GetQueryPropertiesSapHanaFormType()
		{
			return typeof(DevExpressQueryPropertiesSapHanaForm);
		}

		/// <summary>
		/// Returns an instance of IHScrollBar interface that represents
		/// the horizontal scrollbar control.
		/// </summary>
		/// <returns>An instance of IHScrollBar interface.</returns>
		public static IHScrollBar GetHScrollBar()
		{
			// The horizontal and vertical bars come from separate methods and types, so one can be
			// replaced without touching the other.
			return new DevExpressHScrollBar();
		}

		/// <summary>
		/// Returns an instance of IVScrollBar interface that represents
		/// the vertical scrollbar control.
		/// </summary>
		/// <returns>An instance of IVScrollBar interface.</returns>
		public static IVScrollBar GetVScrollBar()
		{
			return new DevExpressVScrollBar();
		}

		/// <summary>
		/// Returns an instance of IExpressionEditorSettingsView interface 
		/// that represents the expression editor settings.
		/// </summary>
		/// <returns>An instance of IExpressionEditorSettingsView interface.</returns>
		public static IExpressionEditorSettingsView GetExpressionEditorSettingsView()
		{
			return new DevExpressExpressionEditorSettingsView();
		}

		/// <summary>
		/// Returns an instance of IFindAndReplaceView interface
		/// that represents the Find And Replace View containing the Find option
		/// and the Find And Replace option.
		/// </summary>
		/// <returns>An instance of IFindAndReplaceView interface.</returns>
		public static IFindAndReplaceView GetFindAndReplaceView()
		{
			return new DevExpressFindAndReplaceView();
		}

		/// <summary>
		/// Returns an instance of ICustomTextBox interface
		/// that represents the custom text box.
		/// </summary>
		/// <returns>An instance of ICustomTextBox interface.</returns>
		public static ICustomTextBox GetCustomTextBox()
		{
			return new DevExpressCustomTextBox();
		}

		/// <summary>
		/// Returns an instance of ICustomComboBox interface
		/// that represents the custom combobox.
		/// </summary>
		/// <returns>An instance of ICustomComboBox interface.</returns>
		public static ICustomComboBox GetCustomComboBox()
		{
			return new DevExpressCustomComboBox();
		}

		/// <summary>
		/// Returns an instance of ICustomDateTimePicker interface
		/// that represents a control for date and time selection..
		/// </summary>
		/// <returns>An instance of ICustomDateTimePicker interface.</returns>
		public static ICustomDateTimePicker GetCustomDateTimePicker()
		{
			return new DevExpressCustomDateTimePicker();
		}

		/// <summary>
		/// Returns an instance of IFocuslessButton interface
		/// that represents the focusless button - Get Data, OK, Apply, Cancel,
		/// Close, Help, etc.
		/// </summary>
		/// <returns>An instance of IFocuslessButton interface.</returns>
		public static IFocuslessButton GetFocuslessButton()
		{
			return new DevExpressFocuslessButton();
		}

		/// <summary>
		/// Returns an instance of IMultiLineEditor interface
		/// that represents the String Builder.
		/// </summary>
		/// <returns>An instance of IMultiLineEditor interface.</returns>
		public static IMultiLineEditor GetMultiLineEditor()
		{
			return new DevExpressMultiLineEditor();
		}

#if CRITERIA_BUILDER
		// The CriteriaBuilder control is in no file of the repository (the core leaves its GetFloatingList out too).
		/// <summary>
		/// Returns an instance of IFloatingList interface
		/// that represents the a list control which is magnetically attached to a textBox.
		/// </summary>
		/// <param name="criteriaBuilder">The CriteriaBuilder control.</param>
		/// <returns>An instance of IFloatingList interface.</returns>
		public static IFloatingList GetFloatingList(CriteriaBuilder.CriteriaBuilder criteriaBuilder)
		{
			// The criteria builder passes through unchanged; the floating list is tied to the
			// instance given.
			return new DevExpressFloatingList(criteriaBuilder);
		}
#endif

		/// <summary>
		/// Returns an instance of IUserQueriesView interface.
		/// </summary>
		/// <returns>An instance of IUserQueriesView interface.</returns>
		public static IUserQueriesView GetUserQueriesView()
		{
			return new DevExpressUserQueriesView();
		}

		/// <summary>
		/// Returns an instance of ICustomContextMenu interface.
		/// </summary>
		/// <returns>An instance of ICustomContextMenu interface.</returns>
		public static ICustomContextMenu CreateContextMenu()
		{
			// A new menu is built on each call; items and submenus come from their own methods and
			// are made as separate objects.
			return new DevExpressCustomContextMenu();
		}

		/// <summary>
		/// Returns an instance of ICustomMenuItem interface.
		/// </summary>
		/// <returns>An instance of ICustomMenuItem interface.</returns>
		public static ICustomMenuItem CreateMenuItem()
		{
			return new DevExpressCustomMenuItem();
		}

		/// <summary>
		/// Returns an instance of ICustomSubMenu interface.
		/// </summary>
		/// <returns>An instance of ICustomSubMenu interface.</returns>
		public static ICustomSubMenu CreateSubMenu()
		{
			return new DevExpressCustomSubMenu();
		}
	}
}
