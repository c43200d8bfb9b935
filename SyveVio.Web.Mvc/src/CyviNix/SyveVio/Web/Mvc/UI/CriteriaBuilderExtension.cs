/*
 * Renders the placeholder element for the criteria builder. A settings class supplies four display
 * options with defaults, a caller's action adjusts them, and the extension copies them onto
 * attributes of an otherwise empty div. The extension also exposes the current session's query
 * transformer and forwards event subscriptions to that session.
 */
using System;
using System.ComponentModel;
using System.Web.Mvc;
using CyviNix.SyveVio.QueryTransformer;
using CyviNix.SyveVio.Web.Server;

namespace CyviNix.SyveVio.Web.Mvc.UI
{
	public class CriteriaBuilderSettings
	{
		/// <summary>
		/// These defaults stay in effect for any property the configuring action leaves untouched.
		/// </summary>
		private string _rootJunctionPrefix = "Where";
		/// <summary>
		/// Prefix for the root item.
		/// </summary>
		[Localizable(true)]
		[Browsable(true)]
		[Description("Prefix for the root item.")]
		public string RootJunctionPrefix
		{
			get { return _rootJunctionPrefix; }
			set { _rootJunctionPrefix = value; }
		}

		private string _junctionPostfix = "of the following succeed";
		/// <summary>
		/// Postfix for the root item.
		/// </summary>
		[Localizable(true)]
		[Browsable(true)]
		[Description("Postfix for the root item.")]
		public string JunctionPostfix
		{
			get { return _junctionPostfix; }
			set { _junctionPostfix = value; }
		}

		private string _clearItemsText = "[Clear]";
		/// <summary>
		/// Clear all items.
		/// </summary>
		[Localizable(true)]
		[Browsable(true)]
		[Description("Clear all items.")]
		public string ClearItemsText
		{
			get { return _clearItemsText; }
			set { _clearItemsText = value; }
		}

		private bool _showPrefixes = true;
		/// <summary>
		/// Displays "and"/"or" prefixes before items depending on the parent junction type.
		/// </summary>
		[Browsable(true)]
		[Description("Displays \"and\"/\"or\" prefixes before items depending on the parent junction type.")]
		[DefaultValue(true)]
		public bool ShowPrefixes
		{
			get { return _showPrefixes; }
			set { _showPrefixes = value; }
		}
	}


	public class CriteriaBuilderExtension
	{
		private readonly CriteriaBuilderSettings settings = new CriteriaBuilderSettings();

		public CriteriaBuilderExtension(Action<CriteriaBuilderSettings> method)
		{
			// The action must not be null and runs once, so every later render uses what it set.
			method.Invoke(settings);
		}

		public QueryTransformer.QueryTransformer QueryTransformer
		{
			// Returns null when there is no current session, instead of throwing.
			get { return SessionStore.Current != null ? SessionStore.Current.QueryTransformer : null; }
		}

		public MvcHtmlString GetHtml()
		{
			return Render();
		}

		private MvcHtmlString Render()
		{
			var builder = new TagBuilder("div");
			builder.Attributes.Add("id", "qb-ui-criteria-builder");

			// Indexer assignment, unlike Add, overwrites a key that is already present rather than
			// throwing.
			builder.Attributes["RootJunctionPrefix"] = settings.RootJunctionPrefix;
			builder.Attributes["JunctionPostfix"] = settings.JunctionPostfix;
			builder.Attributes["Clear"] = settings.ClearItemsText;
			// bool.ToString writes "True" or "False", capitalized.
			builder.Attributes["ShowPrefixes"] = settings.ShowPrefixes.ToString();

			return MvcHtmlString.Create(builder + "\n");
		}

		/// <summary>
		/// Handlers are stored on the current session's event, not on this object, so they outlive
		/// the extension and have to be removed while the same session is current; if
		/// SessionStore.Current is null, add and remove throw NullReferenceException.
		/// </summary>
		public event EventHandler CriteriaBuilderChanged
		{
			add { SessionStore.Current.CriteriaBuilderChanged += value; }
			remove { SessionStore.Current.CriteriaBuilderChanged -= value; }
		}

		/// <summary>
		/// Forwards in the same way as CriteriaBuilderChanged, to the session's error event.
		/// </summary>
		public event CriteriaBuilderErrorEventHandler CriteriaBuilderError
		{
			add { SessionStore.Current.CriteriaBuilderError += value; }
			remove { SessionStore.Current.CriteriaBuilderError -= value; }
		}
	}
}
