/*
 * Drives the QueryBuilder control on the example program's form, running each job inside the
 * form's own message loop. Show starts two UI timers: one closes every modal dialog through its OK
 * button and records its tree items and message text in static fields, and the other runs the job
 * once the form is shown, then closes the form so Application.Run returns and a stored job
 * exception is rethrown. Mouse, drag-and-drop and grid input are imitated by calling the controls'
 * non-public handlers through reflection (Raise, Enter, Edit). The checks read qb.SQL and the
 * design pane's DataSourceControls. A few tests build option objects or link forms without Show.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using CyviNix.SyveVio;
using Xunit;

// Mono's runtime at times crashes (SIGSEGV in its metadata loader) when test classes start side by side and load
// the assemblies at once: the whole run is serial.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyviNix.Tests
{
    // The shown forms and their dialogs are process-wide (Application.OpenForms): these tests run alone.
    [CollectionDefinition("WinForms", DisableParallelization = true)]
    public class WinFormsCollection { }

    // Drives the QueryBuilder control on the example program's form (Program.CreateForm).
    [Collection("WinForms")]
    public class QueryBuilderTests
    {
        /// <summary>
        /// Both statics are written by Show's dialog timer and read by the jobs after a dialog has
        /// been closed. They keep their values across tests, so each test reads them only right
        /// after its own dialog.
        /// </summary>
        static List<string> dialogTreeItems; // the second level of the trees of the last dialog closed
        static string messageBox; // the caption and text of the last dialog closed

        /// <summary>
        /// Most jobs start from this two-table join. The expected SQL comes back in the builder's
        /// own casing, such as "From" and "Inner Join".
        /// </summary>
        const string Join = "SELECT c.Name, o.Amount FROM Customers c INNER JOIN Orders o ON o.Customer_Id = c.Customer_Id";

        // Shows the example program's form (Firebird syntax, the example's offline metadata), closes each modal dialog
        // with its OK button as a user would (the About box of the trial check first), runs the job on the form's control
        // once the form is shown, then closes the form.
        static void Show(string sql, Action<QueryBuilder> job)
        {
            // the example's metadata.xml ships next to the tests with the example it references
            Form form = QueryBuilderExample.Program.CreateForm("Firebird", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "metadata.xml"), sql);
            // The control is found by the name "queryBuilder" among the form's direct children,
            // and the cast throws if it is something else.
            var qb = (QueryBuilder)form.Controls["queryBuilder"];
            bool shown = false, aboutClosed = false;
            form.Shown += (s, e) => shown = true;
            Exception error = null;
            // A WinForms Timer ticks on the UI thread inside Application.Run, so its handler can
            // touch controls directly. It also keeps ticking inside a modal dialog's nested loop,
            // which is how a dialog the job opens gets closed.
            var dialogs = new Timer { Interval = 50 };
            dialogs.Tick += (s, e) =>
            {
                // Only a modal form counts, so the main form is never closed here. With none open,
                // the tick does nothing.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                // The |= keeps the flag true once the About dialog has been seen.
                aboutClosed |= dialog.GetType().Name == "AboutDialog";
                // The list holds the children of every root node across all of the dialog's
                // TreeViews, not the roots themselves.
                dialogTreeItems = All(dialog).OfType<TreeView>().SelectMany(t => t.Nodes.Cast<TreeNode>()).SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToList();
                // Mono's message box keeps its text in a field, and its OK button sets the result in its click handler
                messageBox = dialog.Text + ": " + dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(dialog);
                All(dialog).OfType<Button>().First(b => b.DialogResult == DialogResult.OK || b.Text == "OK").PerformClick();
            };
            var jobs = new Timer { Interval = 50 };
            jobs.Tick += (s, e) =>
            {
                // The job waits for Shown, so it sees a laid-out form with handles.
                if (!shown) return;
                // The timer stops before the job runs, because a dialog inside the job pumps
                // messages and would otherwise start the job a second time.
                jobs.Stop();
                // Catching here keeps the exception out of the message loop. It is rethrown once
                // Run has returned.
                try { job(qb); } catch (Exception ex) { error = ex; }
                form.Close();
            };
            dialogs.Start();
            jobs.Start();
            Application.Run(form);
            dialogs.Dispose();
            jobs.Dispose();
            // ExceptionDispatchInfo rethrows with the job's own stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            // The About dialog must have appeared and been closed at some point during the run.
            Assert.True(aboutClosed);
        }

        /// <summary>
        /// Walks depth-first, each child before its descendants. The control itself is not
        /// included.
        /// </summary>
        static IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
                foreach (Control c in new[] { child }.Concat(All(child)))
                    yield return c;
        }

        // Calls a control's own (protected) handler, as the window message would.
        static void Raise(Control control, string handler, object args)
        {
            // The method is looked up by name with exactly one parameter, so overloads of other
            // arity are skipped. First throws when no such method is found.
            control.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .First(m => m.Name == handler && m.GetParameters().Length == 1).Invoke(control, new[] { args });
        }

        static List<DataSourceControl> DataSources(QueryBuilder qb)
        {
            // Only the active union part's design pane is searched, so data sources of other parts
            // or sub-query tabs are not listed.
            return All(qb.ActiveSubQuery.ActiveUnionSubquery.DesignPane.GetControl()).OfType<DataSourceControl>().ToList();
        }

        static DataSourceFieldList Fields(QueryBuilder qb, string alias, string field, out int index)
        {
            DataSourceFieldList list = DataSources(qb).Single(d => d.DataSource.Alias == alias).FieldList;
            // Items are matched by their ToString text, and the index is -1 when no item has that
            // text.
            index = list.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(field);
            return list;
        }

        // Enters a grid cell as a mouse click does (the cell left is validated and committed).
        static void Enter(DataGridView grid, string column, int row)
        {
            // The method is non-public on DataGridView, so it is reached through reflection with
            // the column's index and the row.
            typeof(DataGridView).GetMethod("SetCurrentCellAddressCore", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(grid, new object[] { grid.Columns[column].Index, row, true, true, true });
        }

        // Types into a grid cell (the grid edits on enter); the next Enter commits it.
        static void Edit(DataGridView grid, string column, int row, string text)
        {
            Enter(grid, column, row);
            // EditingControl exists because the grid starts editing on entering the cell.
            grid.EditingControl.Text = text;
            // Marking the cell dirty makes the grid commit the typed text when the next Enter
            // leaves the cell.
            grid.NotifyCurrentCellDirty(true);
        }

        [Fact]
        public void ObjectTreeListsTheMetadata()
        {
            // Only the root nodes are read, and they are sorted so the tree's own order does not
            // matter.
            Show(null, qb => Assert.Equal(new[] { "BIG_ORDERS", "CUSTOMERS", "ORDERS" },
                ((TreeView)qb.DatabaseSchemaTree.GetControl()).Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t)));
        }

        [Fact]
        public void DoubleClickOnATableAddsItToTheDesignPane()
        {
            Show(null, qb =>
            {
                var tree = (TreeView)qb.DatabaseSchemaTree.GetControl();
                Rectangle node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "ORDERS").Bounds;
                // The lParam packs the point as y in the high 16 bits and x in the low 16, two
                // pixels inside the node's bounds.
                Raise(tree, "WndProc", Message.Create(tree.Handle, 0x203, IntPtr.Zero, (IntPtr)((node.Y + 2) << 16 | (node.X + 2))));
                Assert.Equal("ORDERS", DataSources(qb).Single().DataSource.NameInQuery);
                Assert.Contains("From ORDERS", qb.SQL);
            });
        }

        [Fact]
        public void TickingAFieldAddsAnOutputColumn()
        {
            Show(Join, qb =>
            {
                int city;
                DataSourceFieldList list = Fields(qb, "c", "CITY", out city);
                list.SelectedIndex = city;
                // The event carries one left click at x = 3, three pixels below the top of CITY's
                // item. The expected SQL shows CITY appended after the existing columns.
                Raise(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 3, list.GetItemRectangle(city).Y + 3, 0));
                Assert.Contains("o.AMOUNT, c.CITY From", qb.SQL);
            });
        }

        [Fact]
        public void DraggingAFieldOntoAnotherLinksTheTables()
        {
            Show("SELECT c.Name, o.Amount FROM Customers c, Orders o", qb =>
            {
                int from, to;
                DataSourceFieldList source = Fields(qb, "c", "CUSTOMER_ID", out from), target = Fields(qb, "o", "CUSTOMER_ID", out to);
                source.SelectedIndex = from;
                // DragEventArgs carries screen coordinates, so the point 20 pixels right and 3
                // down in the target item is converted with PointToScreen.
                Point drop = target.PointToScreen(target.GetItemRectangle(to).Location + new Size(20, 3));
                // The data object wraps the source field list itself, and Link is the effect the
                // drop reports.
                Raise(target, "OnDragDrop", new DragEventArgs(new DataObject(source), 0, drop.X, drop.Y, DragDropEffects.All, DragDropEffects.Link));
                Assert.Contains("Inner Join ORDERS o On c.CUSTOMER_ID = o.CUSTOMER_ID", qb.SQL);
            });
        }

        [Fact]
        public void ATableSeesTheTablesBeforeIt()
        {
            // For "o" the list comes back as "o" then "c": itself first, then the data source
            // before it.
            Show(Join, qb => Assert.Equal(new[] { "o", "c" }, DataSources(qb).Single(d => d.DataSource.Alias == "o").DataSource.GetVisibleDataSources().Select(d => d.Alias)));
        }

        // Firebird's parser with the WHERE joins of Oracle or Transact-SQL allowed (the parsers of those dialects do not run here)
        class OracleJoinsFirebird : FirebirdSyntaxProvider { public override bool IsSupportOracleJoins() { return true; } }
        class TransactSQLJoinsFirebird : FirebirdSyntaxProvider { public override bool IsSupportTransactSQLJoins() { return true; } }

        [Fact]
        public void MakingAJoinOuterLeavesTheWhereLinksOfOtherTablesAsTheyWere()
        {
            Show(null, qb =>
            {
                // The syntax is set before the SQL, so the WHERE condition is read as a join when
                // the query is parsed.
                qb.SyntaxProvider = new OracleJoinsFirebird();
                // The query adds a third table linked through WHERE. The test changes links[0] and
                // checks that links[1] is unchanged.
                qb.SQL = Join + ", Big_Orders b WHERE b.Order_Id = o.Order_Id";
                List<Link> links = qb.ActiveSubQuery.ActiveUnionSubquery.FromClause.Links;
                links[0].SetJoinKindClass(typeof(SQLJoinKindLeft));
                // links[1]'s left side must still be Inner after links[0] became a left join.
                Assert.Equal(LinkSideType.Inner, links[1].LeftType);
            });
        }

        [Fact]
        public void TheSidesOfAnOuterWhereJoinCanBeChangedInItsProperties()
        {
            Show("SELECT c.Name, o.Amount FROM Customers c, Orders o", qb =>
            {
                qb.SyntaxProvider = new TransactSQLJoinsFirebird();
                var join = (SQLExpressionOperatorBinary)qb.SQLContext.ParseLogicalExpression("c.Customer_Id = o.Customer_Id", true);
                join.OperatorObj.OperatorName = "*="; // as Sybase's parser names a left outer join; Firebird's does not read it
                UnionSubQuery query = qb.ActiveSubQuery.ActiveUnionSubquery;
                // The link is added in the WHERE place with the hand-named operator, between the
                // first two data sources of the FROM clause.
                Link link = query.AddLink((DataSource)query.FromClause[0], (DataSource)query.FromClause[1], join, LinkPlace.Where);
                var form = new LinkPropertiesForm();
                bool enabled = false;
                // The handler records whether every checkbox is enabled, then sets DialogResult to
                // Cancel, which closes the modal form.
                form.Shown += (s, e) => { enabled = All(form).OfType<CheckBox>().All(c => c.Enabled); form.DialogResult = DialogResult.Cancel; };
                form.Edit(link, qb.SQLContext);
                Assert.True(enabled);
            });
        }

        [Fact]
        public void AssignedOptionsKeepTheirSettings()
        {
            // No form is shown here. Assign is checked on plain option objects.
            var options = new DataSourceOptions(null);
            options.TypeColumnOptions.Case = FieldTypeCase.Uppercase;
            options.SortType = FieldListSortType.Name;
            var copy = new DataSourceOptions(null);
            copy.Assign(options);
            Assert.Equal(FieldTypeCase.Uppercase, copy.TypeColumnOptions.Case);
            Assert.Equal(FieldListSortType.Name, copy.SortType);
            var links = new LinkOptions(null);
            // The source is a throwaway object, so the values must have been copied before it
            // goes.
            links.Assign(new LinkOptions(null) { AddLinkedObjects = true, DeleteUnusedObjects = true });
            Assert.True(links.AddLinkedObjects && links.DeleteUnusedObjects);
        }

        [Fact]
        public void GridEditsAliasSortGroupingAggregateAndCriteria()
        {
            Show(Join, qb =>
            {
                var grid = All(qb).OfType<QueryColumnListControl>().Single();
                // Refresh lays out and paints the grid before its cells are entered.
                grid.Refresh();
                // Entering a cell first means each Edit below begins by leaving one, which commits
                // the text typed before it.
                Enter(grid, "Expression", 2);
                Edit(grid, "Alias", 0, "CNAME");
                Edit(grid, "SortType", 0, "Ascending");
                Enter(grid, "Grouping", 0);
                // The click lands on the Grouping cell of row 0. The assertion shows both columns
                // grouped and the Order By using the new alias.
                Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, 0));
                Assert.EndsWith("Group By c.NAME, o.AMOUNT Order By CNAME", qb.SQL);
                Edit(grid, "Aggregate", 1, "MAX");
                Edit(grid, "Criteria", 0, "> 'A'");
                // Leaving the criteria cell commits "> 'A'". The final SQL groups only c.NAME once
                // AMOUNT is aggregated, and gives MAX a generated alias.
                Enter(grid, "Alias", 1);
                Assert.Equal("Select c.NAME As CNAME, MAX(o.AMOUNT) As \"MAXAliasAMOUNT\" From CUSTOMERS c Inner Join ORDERS o On o.CUSTOMER_ID = c.CUSTOMER_ID " +
                    "Where c.NAME > 'A' Group By c.NAME Order By CNAME", qb.SQL);
            });
        }

        [Fact]
        public void ARowDroppedOutsideTheGridRowsStaysInPlace()
        {
            Show(Join, qb =>
            {
                string before = qb.SQL;
                // The payload is row index 0, and the drop point lies far outside the grid, so no
                // row may move.
                Raise(All(qb).OfType<QueryColumnListControl>().Single(), "OnDragDrop", new DragEventArgs(new DataObject(0), 0, -1000, -1000, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal(before, qb.SQL);
            });
        }

        [Fact]
        public void UnionBarAddsAUnionPart()
        {
            Show(Join, qb =>
            {
                // The button is found by its type name and clicked through its OnClick handler.
                Raise(All(qb).Single(c => c.GetType().Name == "UnionPlusButton"), "OnClick", EventArgs.Empty);
                // The new union part starts as "Select *".
                Assert.EndsWith(" Union Select *", qb.SQL);
            });
        }

        /// <summary>
        /// Five parts, indexed 0 to 4 by ActiveSubQuery.
        /// </summary>
        const string Unions = "SELECT c.Name FROM Customers c UNION SELECT c.City FROM Customers c UNION SELECT o.Amount FROM Orders o UNION SELECT b.Amount FROM Big_Orders b UNION SELECT o.Customer_Id FROM Orders o";

        [Fact]
        public void AUnionButtonDroppedOnItselfLeavesTheUnionAsItWas()
        {
            Show("SELECT c.Name FROM Customers c", qb =>
            {
                string before = qb.SQL;
                var button = All(qb).OfType<UnionButton>().Single();
                // The button is dragged onto itself, so the SQL must not change.
                Raise(button, "OnDragDrop", new DragEventArgs(new DataObject(button), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal(before, qb.SQL);
            });
        }

        // Shows five union parts in a dialect with brackets in unions (Firebird has none).
        static void ShowUnions(Action<QueryBuilder> job)
        {
            Show(null, qb =>
            {
                // The form starts empty, and the syntax is switched before the union SQL is parsed
                // so the brackets can be built.
                qb.SyntaxProvider = new MSAccessSyntaxProvider();
                qb.SQL = Unions;
                job(qb);
            });
        }

        // Encloses a union part in brackets as its "Enclose with brackets" menu item does.
        static UnionGroup Enclose(QueryBuilder qb, int part)
        {
            var query = (UnionSubQuery)qb.ActiveSubQuery[part];
            // The handler is called with a null sender, as the menu item would call it.
            typeof(UnionSubQuery).GetMethod("BracketsEvent", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(query, new object[] { null, EventArgs.Empty });
            // After enclosing, the part's parent is the new bracket group, which is returned.
            return query.ParentQuery;
        }

        [Fact]
        public void MovingTheLastPartOutOfAGroupPutsItRightAfterTheGroup()
        {
            ShowUnions(qb =>
            {
                UnionGroup group = Enclose(qb, 1);
                group.AddToEnd(qb.ActiveSubQuery[3]);
                ((UnionSubQuery)group[2]).MoveRightEvent(null, EventArgs.Empty);
                Assert.Equal(2, group.Count);
                Assert.Equal("Select c.NAME From CUSTOMERS c Union (Select c.CITY From CUSTOMERS c Union Select o.AMOUNT From ORDERS o) " +
                    "Union Select b.AMOUNT From BIG_ORDERS b Union Select o.CUSTOMER_ID From ORDERS o", qb.SQL);
            });
        }

        [Fact]
        public void AGroupsClosingBracketCanBeDroppedOnALaterGroupsOnly()
        {
            ShowUnions(qb =>
            {
                UnionGroup first = Enclose(qb, 1), second = Enclose(qb, 3);
                // Each closing bracket is matched to its group through its Query property.
                RightBracket firstBracket = All(qb).OfType<RightBracket>().Single(b => b.Query == first), secondBracket = All(qb).OfType<RightBracket>().Single(b => b.Query == second);
                // The event starts with Effect None, so the returned effect is whatever the
                // handler set.
                DragDropEffects Over(RightBracket dragged, RightBracket target)
                {
                    var e = new DragEventArgs(new DataObject(dragged), 0, 0, 0, DragDropEffects.Move, DragDropEffects.None);
                    Raise(target, "OnDragOver", e);
                    return e.Effect;
                }
                // Dragging the first group's bracket over the second's is allowed, and the reverse
                // is refused.
                Assert.Equal(DragDropEffects.Move, Over(firstBracket, secondBracket));
                Assert.Equal(DragDropEffects.None, Over(secondBracket, firstBracket));
            });
        }

        [Fact]
        public void SubQueriesAndDerivedTablesOpenInTheirTabs()
        {
            Show("SELECT c.Name, d.Total FROM Customers c INNER JOIN (SELECT o.Customer_Id, Sum(o.Amount) AS Total FROM Orders o GROUP BY o.Customer_Id) d " +
                "ON d.Customer_Id = c.Customer_Id WHERE c.Customer_Id IN (SELECT b.Order_Id FROM Big_Orders b)", qb =>
            {
                // The main query, the derived table and the IN sub-query each get a tab, three in
                // all. Only "c" and "d" sit on the main design pane.
                Assert.Equal(3, All(qb).OfType<IQueryTabPage>().Count());
                Assert.Equal(new[] { "c", "d" }, DataSources(qb).Select(d => d.DataSource.Alias).OrderBy(a => a));
            });
        }

        [Fact]
        public void SettingSQLRebuildsTheDiagram()
        {
            Show(Join, qb =>
            {
                Assert.Equal(new[] { "c", "o" }, DataSources(qb).Select(d => d.DataSource.Alias).OrderBy(a => a));
                // Setting SQL replaces the diagram: only the new query's single data source
                // remains.
                qb.SQL = "SELECT b.Amount FROM Big_Orders b";
                Assert.Equal("b", DataSources(qb).Single().DataSource.Alias);
            });
        }

        [Fact]
        public void ATypedQueryThatDoesNotParseIsShownWithItsPositionAndTheQueryStays()
        {
            Show(Join, qb =>
            {
                string before = qb.SQL;
                // The text box is looked up by the name "sqlText" on the form, outside the
                // control.
                var sqlText = (TextBox)qb.FindForm().Controls["sqlText"];
                sqlText.Text = "SELECT c.NAME FROM CUSTOMERS c WHERE";
                // Validation is raised as leaving the box would. The error box it opens is closed
                // by the dialog timer, which stores the message.
                Raise(sqlText, "OnValidated", EventArgs.Empty);
                // The typed text is 36 characters long, so the empty token after WHERE is at
                // position 37.
                Assert.Equal("SQL error: Bad SELECT statement Unexpected token \"\" at line 1, pos 37" + Environment.NewLine + "Line 1, column 37", messageBox);
                // After the failed parse, the builder keeps its previous query and the box keeps
                // the typed text for correcting.
                Assert.Equal(before, qb.SQL);
                Assert.Equal("SELECT c.NAME FROM CUSTOMERS c WHERE", sqlText.Text);
                sqlText.Text = "SELECT b.Amount FROM Big_Orders b";
                Raise(sqlText, "OnValidated", EventArgs.Empty);
                Assert.Equal("b", DataSources(qb).Single().DataSource.Alias);
            });
        }

        [Fact]
        public void MetadataEditorOpensOnTheContainer()
        {
            Show(null, qb =>
            {
                // The editor returns true because the dialog timer closes it with OK. The timer
                // also records the tables' names in tree order, unsorted.
                Assert.True(QueryBuilder.EditMetadataContainer(qb.MetadataContainer, qb.MetadataStructure, qb.MetadataLoadingOptions));
                Assert.Equal(new[] { "CUSTOMERS", "ORDERS", "BIG_ORDERS" }, dialogTreeItems);
            });
        }

        [Fact]
        public void DraggingAFieldOntoOneOfTheSameTypeLinksWhenOnlyCompatibleTypesMayLink()
        {
            Show("SELECT c.Name, o.Amount FROM Customers c, Orders o", qb =>
            {
                // Restricting links to compatible types must still allow two CUSTOMER_ID fields to
                // be linked.
                qb.BehaviorOptions.LinkManipulations = LinkManipulations.LinkCompatibleTypesOnly;
                int from, to;
                DataSourceFieldList source = Fields(qb, "c", "CUSTOMER_ID", out from), target = Fields(qb, "o", "CUSTOMER_ID", out to);
                source.SelectedIndex = from;
                Point drop = target.PointToScreen(target.GetItemRectangle(to).Location + new Size(20, 3));
                Raise(target, "OnDragDrop", new DragEventArgs(new DataObject(source), 0, drop.X, drop.Y, DragDropEffects.All, DragDropEffects.Link));
                Assert.Contains("Inner Join ORDERS o On c.CUSTOMER_ID = o.CUSTOMER_ID", qb.SQL);
            });
        }

        [Fact]
        public void ResolvingColumnNamingConflictsSurvivesTheDesignersSaveAndLoad()
        {
            var options = new BehaviorOptions(null) { ResolveColumnNamingConflictsAutomatically = true };
            // The property is read through TypeDescriptor, as a designer serializer does. If
            // ShouldSerializeValue says no, "loaded" keeps its default and the assertion fails.
            var property = System.ComponentModel.TypeDescriptor.GetProperties(options)["ResolveColumnNamingConflictsAutomatically"];
            var loaded = new BehaviorOptions(null);
            if (property.ShouldSerializeValue(options))
                property.SetValue(loaded, property.GetValue(options));
            Assert.True(loaded.ResolveColumnNamingConflictsAutomatically);
        }

        [Fact]
        public void ADataSourceRemovedFromItsGroupStaysWholeAndCanBeAddedBack()
        {
            Show(Join, qb =>
            {
                DataSourceGroup from = qb.ActiveSubQuery.ActiveUnionSubquery.FromClause;
                DataSource orders = DataSources(qb).Single(d => d.DataSource.Alias == "o").DataSource;
                // Once removed, the data source still keeps its alias.
                from.Remove(orders);
                Assert.Equal("o", orders.NameInQuery);
                from.Add(orders);
                Assert.Contains("ORDERS o", qb.SQL);
            });
        }

        [Fact]
        public void AFieldDroppedOnTheDesignPaneIsNotAddedWhenAHandlerAbortsIt()
        {
            Show(Join, qb =>
            {
                // The handler sets abort by reference on every field that is about to be added.
                qb.DatasourceFieldAdding += (DataSource d, MetadataField f, ref bool abort) => abort = true;
                var drag = new MetadataDragObject();
                // The drag object carries the CITY field's metadata, as a drag from the object
                // tree would.
                drag.MetadataDragged.Add(DataSources(qb).Single(d => d.DataSource.Alias == "c").DataSource.MetadataObject.Items.Fields.Single(f => f.Name == "CITY"));
                string before = qb.SQL;
                // The drop lands at (10, 10) on the pane. With the add aborted, the SQL must stay
                // as it was.
                Raise(qb.ActiveSubQuery.ActiveUnionSubquery.DesignPane.GetControl(), "OnDragDrop", new DragEventArgs(new DataObject(drag), 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(before, qb.SQL);
            });
        }

        [Fact]
        public void TheOverviewShowsTheTablesInTheSamePlaceWhenThePaneIsScrolledSideways()
        {
            Show(Join, qb =>
            {
                UnionSubQuery query = qb.ActiveSubQuery.ActiveUnionSubquery;
                var pane = (ScrollableControl)query.DesignPane.GetControl();
                // Moving "o" to twice the pane's width gives the pane a horizontal scroll range.
                DataSources(qb).Single(d => d.DataSource.Alias == "o").Left = pane.Width * 2;
                pane.PerformLayout();
                Func<int[]> paint = () =>
                {
                    using (var bitmap = new Bitmap(300, 300))
                    {
                        using (Graphics g = Graphics.FromImage(bitmap))
                            DesignPaneOverview.PaintDataSources(g, query);
                        // The pixels are flattened row by row: index i reads x = i % 300 and y = i
                        // / 300.
                        return Enumerable.Range(0, 300 * 300).Select(i => bitmap.GetPixel(i % 300, i / 300).ToArgb()).ToArray();
                    }
                };
                int[] unscrolled = paint();
                // AutoScrollPosition is set with a positive X and reads back negative, so a
                // non-zero value shows the pane really scrolled.
                pane.AutoScrollPosition = new Point(pane.Width, 0);
                Assert.NotEqual(0, pane.AutoScrollPosition.X);
                // The overview must paint the same pixels after scrolling as before.
                Assert.Equal(unscrolled, paint());
            });
        }
    }
}
