using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using CyviNix.SyveVio;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace CyviNix.Tests
{
    // The QueryBuilder built from the DevExpress factory's controls (UseDevExpressControls: the core loads
    // SyveVio.DevExpressControlFactory.dll), shown and driven as QueryBuilderTests drive the plain controls.
    [Collection("WinForms")]
    public class DevExpressFactoryTests
    {
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        [Fact]
        public void FieldTickAndGridEditsChangeTheSQL()
        {
            // This flag is static, so the finally clause resets it. Other tests in the WinForms
            // collection then get the plain controls.
            QueryBuilder.UseDevExpressControls = true;
            try
            {
                // Show is private to QueryBuilderTests, so it is reached by reflection. Its
                // exceptions arrive wrapped, and the catch rethrows the inner one with its own
                // stack.
                typeof(QueryBuilderTests).GetMethod("Show", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] {
                    "SELECT c.Name, o.Amount FROM Customers c INNER JOIN Orders o ON o.Customer_Id = c.Customer_Id", (Action<QueryBuilder>)(qb =>
                {
                    var list = All(qb).OfType<DevExpressDataSourceFieldList>().Single(l => l.DataSourceControl.DataSource.Alias == "c");
                    int city = Enumerable.Range(0, list.Items.Count).Single(i => list.Items[i].ToString() == "CITY");
                    list.SelectedIndex = city;
                    // OnMouseUp is protected. The point 3 pixels into the CITY row's rectangle
                    // makes the click land on that item.
                    typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list,
                        new object[] { new MouseEventArgs(MouseButtons.Left, 1, 3, list.GetItemRectangle(city).Y + 3, 0) });
                    // A ticked field is added after the columns already selected.
                    Assert.Contains("o.AMOUNT, c.CITY From", qb.SQL);
                    var view = (GridView)All(qb).OfType<DevExpressQueryColumnListControl>().Single().MainView;
                    foreach (var edit in new[] { "Alias:CNAME", "SortType:Ascending" })
                    {
                        // Row 0 is c.NAME. Setting its sort type adds ORDER BY under the alias
                        // just given.
                        view.FocusedRowHandle = 0;
                        view.FocusedColumn = view.Columns[edit.Split(':')[0]];
                        view.ShowEditor();
                        view.ActiveEditor.EditValue = edit.Split(':')[1];
                        view.CloseEditor();
                    }
                    Assert.Equal("Select c.NAME As CNAME, o.AMOUNT, c.CITY From CUSTOMERS c Inner Join ORDERS o On o.CUSTOMER_ID = c.CUSTOMER_ID Order By CNAME", qb.SQL);
                })});
            }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            finally { QueryBuilder.UseDevExpressControls = false; }
        }

        // A data source's menu holds separators (null entries); disposing it must not stop at them.
        [Fact]
        public void ContextMenuWithSeparatorsIsDisposed()
        {
            ICustomContextMenu menu = DevExpressControlFactory.CreateContextMenu();
            menu.AddItem("Check all", null);
            menu.AddSeparator();
            menu.AddItem("Edit", null);
            menu.Dispose();
            Assert.Equal(0, menu.ItemCount);
        }
    }
}
