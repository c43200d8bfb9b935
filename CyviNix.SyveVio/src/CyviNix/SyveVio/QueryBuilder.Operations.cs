/*
 * Parses SQL text into a select-statement tree, batches changes to the builder and defers its
 * refreshes, and opens the UI entry points: context menus, metadata dialogs, layout XML save and
 * load, drag forwarding and sleep mode. BeginUpdate and EndUpdate bracket changes. While
 * IsUpdating is true, RequestSubQueryRefresh and InternalSubQueryChanged only set isLayoutDirty or
 * isQuickSearchActive, and a later EndUpdate runs CompleteUpdate or CompleteVisibleRefresh once.
 * ClearSilently and ApplySearchText raise isLoadingQuery around a Clear inside such a bracket.
 * Parsing or classifying SQL needs a syntax provider, or a QueryBuilderException is thrown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	public partial class QueryBuilder : UserControl
	{
		/// <summary>
		/// Null, empty or whitespace-only text, or a parse that returns null, yields a default
		/// statement holding one subquery that selects all columns. A SQLParsingException goes to
		/// sqlErrorHandler when one is attached, and null is returned; without a handler the
		/// exception is rethrown to the caller.
		/// </summary>
		SQLSelectStatement ParseSelectStatement(string value)
		{
			SQLSelectStatement result = null;

			// Both lists are filled by PrepareAndFixupRecursive below.
			ArrayList includes = new ArrayList();
			ArrayList errors = new ArrayList();
			
			if (SyntaxProvider != null)
			{
				try
				{
					if ((value != null) && !value.Trim().Equals(""))
					{
						// Reached only for non-blank text, so the parser is never called with
						// whitespace alone.
						result = SQLContext.ParseSelect(value);

						// move order by to topmost level
						if ((result != null) && (result.OrderBy != null) && (result.Count == 1) &&
							((result[0] is SQLSubQuerySelectExpression) &&
							(((SQLSubQuerySelectExpression)result[0]).OrderBy == null)))
						{
							((SQLSubQuerySelectExpression)result[0]).OrderBy = result.OrderBy;
							result.OrderBy = null;
						}
					}

					if (result == null)
					{
						// In the fallback, a FROM clause object is created only when the syntax
						// provider reports that FROM is mandatory.
						SQLSubQuerySelectExpression se = new SQLSubQuerySelectExpression(SQLContext);
						se.SelectItems = new SQLSelectItems(SQLContext);
						se.SelectItems.Add(new SQLSelectItemAllColumns(SQLContext));
						if (SQLContext.SyntaxProvider.IsFromClauseMandatory())
							se.From = new SQLFromClause(SQLContext);
						result = new SQLSelectStatement(SQLContext);
						result.Add(se);
					}

					// Runs for both the parsed tree and the fallback, so either one leaves here
					// prepared.
					result.PrepareAndFixupRecursive(includes, errors, true);

					// With this option, the first FROM object that has a name but resolved to
					// neither a metadata object nor a CTE stops parsing. Its name, rendered as
					// SQL, becomes the error token, and the catch below handles it like any parser
					// error.
					if (BehaviorOptions.ParsingErrorOnUnknownObjects)
					{
						IList all = new ArrayList();
						result.GetMyChildrenRecursive(all);
						for (int i = 0; i < all.Count; i++)
						{
							SQLFromObject item = all[i] as SQLFromObject;
							if (item != null)
								if (item.Name != null && item.MetadataObject == null && item.CTEObject == null)
								{
									string s = item.Name.GetSQL(SQLContext.SQLBuilderExpression);
									throw new SQLParsingException(Helpers.Localizer.GetString("strBadSelectStatement", Constants.strBadSelectStatement), s);
								}
						}
					}
				} catch (SQLParsingException ex)
				{
					// The partial tree is freed before the error is reported or rethrown, so a
					// failed parse hands nothing back.
					Helpers.Free(ref result);
					if (sqlErrorHandler != null)
					{
						sqlErrorHandler(this, value, ex.Message, ex.ErrorTokenValue, ex.ErrorPos);
						return null;
					} else
						throw;
				}
			} else
			{
				throw new QueryBuilderException(Helpers.Localizer.GetString("strNoSyntaxProvider", Constants.strNoSyntaxProvider));
			}

			return result;
		}

		/// <summary>
		/// Copies and empties the list under its lock, then disposes the copies after the lock is
		/// released, so no Dispose call runs while pendingControls is held.
		/// </summary>
		internal void DisposePendingControls()
		{
			Control[] controls;
			lock (pendingControls)
			{
				controls = pendingControls.ToArray();
				pendingControls.Clear();
			}
			for (int i = 0; i < controls.Length; i++)
				controls[i].Dispose();
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			// Pending controls are disposed before the base handler runs whenever the control's
			// window handle is destroyed.
			DisposePendingControls();
			base.OnHandleDestroyed(e);
		}

		void ResetQuery()
		{
			query.Clear();
			ResetSubQueryNameCounter();
		}

		private void RaisePopupMenu(Control control, ControlOwner owner, ICustomContextMenu menu)
		{
			if (popupMenuHandler != null)
				popupMenuHandler(control, owner, menu);
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public void ShowContextMenu(ICustomContextMenu menu, Control control, ControlOwner owner, Point where)
		{
			// Both the message and the parameter name of the exception are "menu".
			if (menu == null)
				throw new System.ArgumentException("menu", "menu");

			// The handler sees the menu before the separator and About item are appended, so it
			// can change the items. If it leaves none, the method returns and nothing is shown.
			RaisePopupMenu(control, owner, menu);

			if (menu.ItemCount <= 0)
				return;
			menu.AddSeparator();
			((ICustomContextMenuBase)menu).AddItem(Helpers.Localizer.GetString("strAbout", Constants.strAbout), new EventHandler(OnAboutRequested), false, true, null, null);

			menu.RightToLeft = RightToLeft;

			menu.Show(control, where);
		}

		#region MetadataContainer

		/// <summary>
		/// Empties the metadata container and the structure, clears userQueries only when that list
		/// exists, and resets the search box.
		/// </summary>
		public void ClearMetadata()
		{
			MetadataContainer.Clear();
			MetadataStructure.Clear();
			if (userQueries != null)
				userQueries.Clear();
			ClearSearchBox();
		}
		#endregion

		public void Clear()
		{
			// Because the reset and the new empty subquery happen inside an update bracket,
			// refresh requests raised during the reset are deferred to EndUpdate.
			BeginUpdate();
			try
			{
				ResetQuery();
				query.Add();
			}
			finally
			{
				EndUpdate();
			}
		}

		public bool IsSQLLoading()
		{
			return (loadingStatement != null);
		}

		/// <summary>
		/// The extendedSubqueries flag makes repeated calls no-ops. After the controls are built,
		/// the tab of activeSubQuery is selected, so activeSubQuery must be set by then.
		/// </summary>
		internal void CreateQueryControls()
		{
			if (extendedSubqueries)
				return;
	
			extendedSubqueries = true;
			query.CreateControls();
			tabControl.SelectedTab = activeSubQuery.QueryPage;
		}

		internal void DestroyQueryControls()
		{
			// Mirrors CreateQueryControls: it only acts when controls were created, and it clears
			// the flag first.
			if (!extendedSubqueries)
				return;

			extendedSubqueries = false;
			query.DestroyControls();
		}

		public void ShowAddObjectForm()
		{
			// The form is created on first use and then reused by both overloads. This overload
			// sets MetadataStructure to null, so a structure from an earlier call does not carry
			// over.
			if (addObjectForm == null)
				addObjectForm = CreateAddObjectForm();
			addObjectForm.MetadataStructure = null;
			addObjectForm.ShowDialog();
		}

		public void ShowAddObjectForm(MetadataStructure metadataStructure)
		{
			if (addObjectForm == null)
				addObjectForm = CreateAddObjectForm();
			addObjectForm.MetadataStructure = metadataStructure;
			addObjectForm.ShowDialog();
		}

		public void BeginUpdate()
		{
			// Each call must be matched by an EndUpdate, as Clear does with try/finally, or the
			// nesting count stays raised.
			nestingLevel += 1;
			query.BeginUpdate();
		}

		public void EndUpdate()
		{
			nestingLevel -= 1;
			query.EndUpdate();
			// Deferred work runs only when the control is not disposing and IsUpdating is false.
			// Otherwise the dirty flags stay set for a later EndUpdate.
			if (IsDisposing || IsUpdating)
				return;

			if (isLayoutDirty)
			{
				// CompleteUpdate already ends in CompleteVisibleRefresh and clears
				// isQuickSearchActive, so returning here avoids a second refresh.
				CompleteUpdate();
				return;
			}

			if (isQuickSearchActive)
				CompleteVisibleRefresh();

		}

		/// <summary>
		/// Shows modal form for editing metadata container
		/// </summary>
		/// <param name="metadataContainer">Metadata container to edit</param>
		/// <param name="metadataStructure">Metadata structure for query builder</param>
		/// <param name="loadingOptions">Metadata loading options</param>
		public static bool EditMetadataContainer(MetadataContainer metadataContainer, MetadataStructure metadataStructure, MetadataLoadingOptions loadingOptions)
		{
			// Loading options are applied only when they are non-null. The method returns true
			// only on DialogResult.OK, and the form is disposed either way.
			using (MetadataEditorForm frm = new MetadataEditorForm(metadataContainer, metadataStructure, false))
			{
				if (loadingOptions != null)
					frm.LoadingOptions = loadingOptions;

				return (frm.ShowDialog() == DialogResult.OK);
			}
		}

		/// <summary>
		/// Shows modal form for editing metadata container
		/// </summary>
		/// <param name="metadataContainer">Metadata container to edit</param>
		/// <param name="metadataStructure">Metadata structure for query builder</param>
		/// <param name="loadingOptions">Metadata loading options</param>
		/// <param name="uiOptions">User interface options for metadata editor</param>
		public static bool EditMetadataContainer(MetadataContainer metadataContainer, MetadataStructure metadataStructure, MetadataLoadingOptions loadingOptions, MetadataEditorOptions uiOptions)
		{
			using (MetadataEditorForm frm = new MetadataEditorForm(metadataContainer, metadataStructure, false))
			{
				if (loadingOptions != null)
					frm.LoadingOptions = loadingOptions;

				// Unlike the loading options, uiOptions is assigned even when it is null.
				frm.EditorOptions = uiOptions;
				return (frm.ShowDialog() == DialogResult.OK);
			}
		}

		/// <summary>
		/// Opens modal metadata editor in standalone mode
		/// </summary>
		/// <param name="metadataContainer">Metadata container to edit</param>
		/// <param name="metadataStructure">Metadata structure for query builder</param>
		public static bool EditMetadataContainerStandalone(MetadataContainer metadataContainer, MetadataStructure metadataStructure)
		{
			// The standalone overloads reject a null container before creating the form and pass
			// true as the form's third argument, where the other overloads pass false.
			if (metadataContainer == null)
				throw new QueryBuilderException("metadataContainer is null");

			using (MetadataEditorForm frm = new MetadataEditorForm(metadataContainer, metadataStructure, true))
			{
				return (frm.ShowDialog() == DialogResult.OK);
			}
		}

		/// <summary>
		/// Opens modal metadata editor in standalone mode
		/// </summary>
		/// <param name="metadataContainer">Metadata container to edit</param>
		/// <param name="metadataStructure">Metadata structure for query builder</param>
		/// <param name="uiOptions">User interface options for metadata editor</param>
		public static bool EditMetadataContainerStandalone(MetadataContainer metadataContainer, MetadataStructure metadataStructure, MetadataEditorOptions uiOptions)
		{
			if (metadataContainer == null)
				throw new QueryBuilderException("metadataContainer is null");

			using (MetadataEditorForm frm = new MetadataEditorForm(metadataContainer, metadataStructure, true))
			{
				frm.EditorOptions = uiOptions;
				return (frm.ShowDialog() == DialogResult.OK);
			}
		}

		/// <summary>
		/// Shows metadata container load wizard
		/// </summary>
		/// <param name="metadataContainer">Metadata container to edit</param>
		/// <param name="loadingOptions">Metadata loading options</param>
		public static bool ShowMetadataContainerLoadWizard(MetadataContainer metadataContainer, MetadataLoadingOptions loadingOptions)
		{
			// Returns true only when the wizard closes with OK. The form is disposed by the using
			// block.
			using (MetadataContainerLoadForm frm = new MetadataContainerLoadForm(metadataContainer, false))
			{
				return (frm.ShowDialog() == DialogResult.OK);
			}
		}

		static void OpenHelperHidden()
		{
			// Shown modeless with Show, so the method returns at once and the form stays open
			// after it. The two helpers differ only in whether HelperControl is visible.
			HelperForm form = new HelperForm();
			form.HelperControl.Visible = false;
			form.Show();
		}

		static void OpenHelperVisible()
		{
			HelperForm form = new HelperForm();
			form.HelperControl.Visible = true;
			form.Show();
		}

		static void ShowAboutBox()
		{
			using (AboutDialog frm = new AboutDialog())
			{
				frm.ShowDialog();
			}
		}

		bool IsProcessRunning()
		{
			Process[] processes = Process.GetProcesses();
			for (int i = 0; i < processes.Length; i++)
			{
				// a process that has exited since the list was taken has no name: it throws, which skipped the check
				try
				{
					// The third argument makes the comparison ignore case, so any letter casing of
					// "fmt" matches.
					if (String.Compare(processes[i].ProcessName, "fmt", true) == 0)
						return true;
				}
				catch (InvalidOperationException)
				{
				}
			}

			return false;
		}

		bool IsBuildOutdated()
		{
			// BuildInfo.BuildDate must be a decimal string holding a Windows file time, or
			// Int64.Parse throws. The result is true once more than 30 days have passed since that
			// moment.
			DateTime buildDate = DateTime.FromFileTime(Int64.Parse(BuildInfo.BuildDate));
			return (DateTime.Now > buildDate.AddDays(30));
		}

		bool IsTrialPeriodOver()
		{
			// The value is read back as the file-time string written by UpdateTrialRecord.
			object key = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\{2C9D37CE-FF23-45E9-A8C9-CE11F8D5A9AE}", "key1", null);

			if (key != null)
			{
				DateTime regDate = DateTime.FromFileTime(Int64.Parse((string)key));
				// Example: a stored time of day 0 at noon and a current time of day 5 at noon
				// gives 5 days, which is over 4, so the result is true. On day 2 the result is
				// false. A stored time later than now also returns true, and so does a missing
				// value.
				if (DateTime.Now > regDate.AddDays(4))
					return true;
				else
					return DateTime.Now < regDate;
			}
			else
				return true;
		}

		void UpdateTrialRecord(bool clear)
		{
			// With clear set, the helper is shown visible and the registry is left alone.
			// Otherwise the helper opens hidden and the current time is stored as a file-time
			// string.
			if (clear)
				OpenHelperVisible();
			else
			{
				OpenHelperHidden();
				Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\{2C9D37CE-FF23-45E9-A8C9-CE11F8D5A9AE}", "key1", DateTime.Now.ToFileTime().ToString(), RegistryValueKind.String);
			}
		}

		#region ShowQueryBuilderPropertiesForm
		public void ShowQueryBuilderPropertiesForm(string title, QueryBuilderProperties flags, BaseSQLBuilder builder)
		{
			// The properties form is modal and is disposed when it closes.
			using (QueryBuilderPropertiesForm form = new QueryBuilderPropertiesForm(this, title, flags, builder))
			{
				form.ShowDialog();
			}
		}
		#endregion

		#region DataSourceAdding

		internal void FireAddObjectEvent(SQLFromSource item, Point where, ref bool abort)
		{
			// abort is passed by reference so the handler can veto the addition. The caller reads
			// the value after this returns.
			if (dataSourceAddingHandler != null)
				dataSourceAddingHandler(item, where, ref abort);
		}
		#endregion

		#region DataSourceAdded

		internal void FireDatasourceAddedEvent(DataSource item)
		{
			if (dataSourceAddedHandler != null)
				dataSourceAddedHandler(item);
		}
		#endregion

		#region DataSourceDeleting

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public void FireDataSourceDeletingEvent(DataSource dataSource, ref bool abort)
		{
			// Public so that other components can raise it. As with adding, the handler cancels by
			// setting abort.
			if (dataSourceDeletingHandler != null)
				dataSourceDeletingHandler(dataSource, ref abort);
		}

		#endregion

		private void OnVisibleShown()
		{
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// The hook runs only when the control becomes visible, after the base class has raised
			// VisibleChanged.
			if (this.Visible)
				OnVisibleShown();
		}

		#region SQL

		void ClearSilently()
		{
			// isLoadingQuery stays true for the whole clear and is reset in finally, even when
			// Clear throws. Clear's own update bracket runs nested inside this one.
			isLoadingQuery = true;
			try
			{
				BeginUpdate();
				try
				{
					Clear();
				} 
				finally
				{
					EndUpdate();
				}
			} finally
			{
				isLoadingQuery = false;
			}
		}

		string SaveLayoutXml()
		{
			string result;
			// The builder copies the server expression settings but does not expand virtual
			// objects, and it is disposed in finally. LoadLayoutXml sets up its builder the same
			// way.
			SQLBuilder sqlBuilder = new SQLBuilderFast(null);
			try
			{
				sqlBuilder.Assign(SQLContext.SQLBuilderExpressionForServer);
				sqlBuilder.ExpandVirtualObjects = false;
				XmlDocument doc = new XmlDocument();
				// Produces a QueryBuilderLayout root with an SQL element holding the statement
				// text and a SubQueries element that each subquery writes into in order.
				XmlElement root = doc.CreateElement("QueryBuilderLayout");
				XmlNode rootEl = doc.AppendChild(root);
				XmlElement sql = doc.CreateElement("SQL");
				sql.InnerText = ResultQueryAST.GetSQL(sqlBuilder);
				root.AppendChild(sql);
				XmlElement layout = doc.CreateElement("SubQueries");
				root.AppendChild(layout);
				for (int i = 0; i < SubQueries.Count; i++)
					SubQueries[i].SaveLayout(doc, layout, sqlBuilder);
				result = doc.OuterXml;
			} catch
			{
				// Any failure while building the XML yields an empty string rather than an
				// exception.
				result = "";
			} finally
			{
				sqlBuilder.Dispose();
			}
			return result;
		}

		void LoadLayoutXml(string layout)
		{
			// Null or empty layout clears the query by assigning an empty SQL string.
			if (String.IsNullOrEmpty(layout))
			{
				SQL = String.Empty;
				return;
			}
			using (SQLBuilderFast sqlBuilder = new SQLBuilderFast(null))
			{
				try
				{
					sqlBuilder.Assign(SQLContext.SQLBuilderExpressionForServer);
					sqlBuilder.ExpandVirtualObjects = false;

					XmlDocument doc = new XmlDocument();
					// With no resolver, external entities and DTDs referenced by the layout text
					// are not fetched.
					doc.XmlResolver = null;
					doc.LoadXml(layout);
					XmlElement rootEl = doc.DocumentElement;
					if (rootEl == null)
						return;
					XmlElement sql = Helpers.FindChildByName("SQL", rootEl) as XmlElement;
					// A missing SQL element leaves the current query untouched. The using block
					// still disposes the builder on these early returns.
					if (sql == null)
						return;
					// SQL is assigned before the subquery layouts are applied, so parsing creates
					// the subqueries that then receive their saved layout.
					SQL = sql.InnerText;
					XmlElement subQueries = Helpers.FindChildByName("SubQueries", rootEl) as XmlElement;
					if (subQueries == null)
						return;
					for (int i = 0; i < SubQueries.Count; i++)
						SubQueries[i].LoadLayout(subQueries, sqlBuilder);
				} catch (Exception exc)
				{
					// Any failure, including malformed XML, surfaces as a QueryBuilderException
					// wrapping the original error.
					throw new QueryBuilderException("Invalid layout format", exc);
				}
			}
		}
		#endregion

		#region Language

		private void ApplyLanguage(string format)
		{
			// Sets the shared localizer's language, reprocesses every child of the query so its
			// texts are refreshed, then notifies listeners.
			Localizer l = Helpers.Localizer;
			l.Language = format;
			Query.ProcessChildrenRecursive();
			RaiseLanguageChanged();
		}

		internal void RaiseLanguageChanged()
		{
			if (languageChangedHandler != null)
				languageChangedHandler(this, EventArgs.Empty);
		}
		#endregion

		#region IDragDrop
		/// <summary>
		/// These public entry points let child controls route drag events into the builder's own
		/// drag handlers.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public void ForwardedDragOver(DragEventArgs e)
		{
			OnDragOver(e);
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public void ForwardedDragDrop(DragEventArgs e)
		{
			OnDragDrop(e);
		}

		#endregion

		#region Semantic

		internal bool HasCachedSelect()
		{
			return cachedSelect != null;
		}

		internal void RequestSubQueryRefresh()
		{
			// Ignored while disposing. During an update it only marks the layout dirty, and
			// CompleteUpdate then runs from EndUpdate.
			if (IsDisposing)
				return;
			if (IsUpdating)
				isLayoutDirty = true;
			else
				CompleteUpdate();
		}

		void CompleteUpdate()
		{
			// The flag is cleared before the handler runs, so a refresh requested by the handler
			// is not lost.
			isLayoutDirty = false;
			if (activeSubQueryChangedHandler != null)
				activeSubQueryChangedHandler(this, EventArgs.Empty);
			CompleteVisibleRefresh();
		}

		internal void InternalSubQueryChanged()
		{
			// A lighter path than RequestSubQueryRefresh: it ends in CompleteVisibleRefresh only
			// and skips the active-subquery event.
			if (IsDisposing)
				return;
			if (IsUpdating)
				isQuickSearchActive = true;
			else
				CompleteVisibleRefresh();
		}

		internal void CompleteVisibleRefresh()
		{
			isQuickSearchActive = false;
			if (activeUnionSubQueryChangedHandler != null)
				activeUnionSubQueryChangedHandler(this, EventArgs.Empty);
			UpdateVisibleSubQueries();
		}
		
		void SetSleepMode(bool value)
		{
			// Only real transitions raise sleepChangedHandler. Passing the current value does
			// nothing.
			if (value != this.SleepMode)
			{
				if (value)
					EnterSleepMode();
				else
					ExitSleepMode();
			}
		}

		void EnterSleepMode()
		{
			isRefreshing = true;

			if (sleepChangedHandler != null)
				sleepChangedHandler(this, EventArgs.Empty);
		}

		void ExitSleepMode()
		{
			isRefreshing = false;
			// Leaving sleep mode also discards any pending search text.
			searchText = "";

			if (sleepChangedHandler != null)
				sleepChangedHandler(this, EventArgs.Empty);
		}
		#endregion

		#region IsSelectStatement
		public bool IsSelectStatement(string sql)
		{
			bool result;

			if (SyntaxProvider != null)
			{
				// Leading tokens that are comments or ";" are skipped, and the first other token,
				// upper-cased, decides the result. SELECT gives true. A second keyword gives true
				// unless any token in the text equals one of two further keywords. No tokens gives
				// false.
				BaseScanner sc = SyntaxProvider.CreateScanner();
				sc.Init(sql);
				if (sc.Count > 0)
				{
					int i = 0;
					while (i < sc.Count)
					{
						if (!sc.GetToken(i).comment && sc.GetToken(i).val != ";")
							break;
						i++;
					}
					string verb = sc.GetToken(i).val.ToUpper();
					
					if (verb == "SELECT")
						result = true;
					else if (verb == ResourceStrings.GetInternedString("", 62368))
					{
						result = true;
						// This scan restarts at the first token and includes comment tokens.
						for (i = 0; i < sc.Count; i++)
						{
							verb = sc.GetToken(i).val.ToUpper();
							if (verb == ResourceStrings.GetInternedString("", 58929) || verb == ResourceStrings.GetInternedString("", 63709))
							{
								result = false;
								break;
							}
						}
					}
					else
						result = false;
				}
				else
					result = false;
			}
			else
				throw new QueryBuilderException(Helpers.Localizer.GetString("strNoSyntaxProvider", Constants.strNoSyntaxProvider));

			return result;
		}

		void ApplySearchText(string sql)
		{
			// Text equal to SleepModeSql returns early, so the current query is not cleared.
			if (sql == SleepModeSql)
				return;

			isLoadingQuery = true;
			try
			{
				BeginUpdate();
				try
				{
					Clear();
					searchText = sql;
					// The search text is stored after Clear, because the cleared query would
					// otherwise be what ReleaseFromSleep works with, and all of it runs inside the
					// update bracket.
					ReleaseFromSleep();
				} finally
				{
					EndUpdate();
				}
			} finally
			{
				isLoadingQuery = false;
			}
		}
		#endregion

		SQLSelectStatement EnsureSelectStatement()
		{
			// When nothing is cached, SyncParameterList is called first. The value returned is
			// whatever cachedSelect holds after that call.
			if (!HasCachedSelect())
				SyncParameterList();

			return cachedSelect;
		}

		void RecreateUnionSubQueryControls(UnionSubQuery subQuery)
		{
			// Destroying before creating rebuilds the column list controls from scratch.
			subQuery.QueryColumnList.DestroyControls();
			subQuery.QueryColumnList.CreateControls();
		}

		void RecreateUnionGroupControls(UnionGroup unionGroup)
		{
			for (int i = 0; i < unionGroup.Count; i++)
			{
				// Walks nested union groups depth first. Items that are neither a UnionGroup nor a
				// UnionSubQuery are skipped.
				if (unionGroup.Items[i] is UnionGroup)
				{
					RecreateUnionGroupControls((UnionGroup)unionGroup.Items[i]);
				}
				else if (unionGroup.Items[i] is UnionSubQuery)
				{
					RecreateUnionSubQueryControls((UnionSubQuery)unionGroup.Items[i]);
				}
			}
		}

		void RecreateSubQueryControls(SubQuery subQuery)
		{
			// A subquery holding a single union subquery is handled directly. Any other subquery
			// is walked as a union group. Child subqueries are then rebuilt the same way,
			// recursively.
			if (subQuery.Count == 1 && subQuery.Items[0] is UnionSubQuery)
			{
				RecreateUnionSubQueryControls((UnionSubQuery)subQuery.Items[0]);
			}
			else
				RecreateUnionGroupControls(subQuery);

			for (int i = 0; i < subQuery.SubQueryCount; i++)
				RecreateSubQueryControls(subQuery.SubQueries[i]);
		}

		internal void ScheduleSubQueryRefresh()
		{
			// Does nothing in non-visual mode or before initialization. Otherwise the controls are
			// rebuilt at once, and ApplyPendingStatement is posted to run later on the UI thread,
			// which needs a created window handle.
			if (IsNonVisualMode)
				return;

			if (!IsInitialized)
				return;

			RecreateSubQueryControls(this.Query);
			BeginInvoke(new MethodInvoker(ApplyPendingStatement));
		}
	}
}
