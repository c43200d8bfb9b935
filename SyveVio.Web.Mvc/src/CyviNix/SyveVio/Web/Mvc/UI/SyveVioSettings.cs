/*
 * Exposes the query builder's options and events to MVC code as one settings object, yet holds
 * little state itself: most properties and every event read and write the current session item or
 * static members of SessionStore. When no session item is current, the getters that check for one
 * return the default named in their DefaultValue attribute, and their setters discard the value.
 * EnableUserFields and the events do no such check and need SessionStore.Current to exist.
 * ExtensionFactory.Render reads DisablePageReload, EnableUserFields, DisableSessionKeeper and
 * SuppressConfigurationWarning from here.
 */
#region

using System;
using System.ComponentModel;
using System.Web;
using System.Web.Mvc;
using CyviNix.SyveVio.Web.Server;

#endregion

namespace CyviNix.SyveVio.Web.Mvc.UI
{
	#region Public Classes

	public class SyveVioSettings
	{

		/// <summary>
		/// A local copy keeps the value readable, and visible to Render, even when no session item
		/// existed at set time; the getter never reads the session's own value.
		/// </summary>
		private bool _disablePageReload = false;

		public bool DisablePageReload
		{
			get { return _disablePageReload; }
			set
			{
				if (SessionStore.Current != null)
					SessionStore.Current.DisablePageReload = value;

				_disablePageReload = value;
			}
		}

		/// <summary>
		/// Unlike its neighbours, this has no null check, so it needs a current session item;
		/// Render only reads it after checking for one.
		/// </summary>
		public bool EnableUserFields
		{
			get { return SessionStore.Current.EnableUserFields; }
			set { SessionStore.Current.EnableUserFields = value; }
		}

		/// <summary>
		/// These attributes are design-time metadata only; DefaultValue sets nothing, and the
		/// "auto" fallback in the getter is what callers get without a session.
		/// </summary>
		[Category("Appearance")]
		[Description("Language")]
		[DefaultValue("auto")]
		[Bindable(true)]
		public string Language
		{
			get { return SessionStore.Current != null ? SessionStore.Current.Language : "auto"; }
			set
			{
				if (SessionStore.Current != null)
					SessionStore.Current.Language = value;
			}
		}

		/// <summary>
		/// A plain property kept only in this object, not in the session; Render adds the
		/// suppressConfigurationWarning attribute only when it is true.
		/// </summary>
		[Category("Appearance")]
		[Description("SuppressConfigurationWarning")]
		[DefaultValue(false)]
		[Bindable(true)]
		public bool SuppressConfigurationWarning { get; set; }

		/// <summary>
		/// Reads false when no session item is current, so Render then leaves the
		/// DisableSessionKeeper attribute out.
		/// </summary>
		public bool DisableSessionKeeper
		{
			get { return SessionStore.Current != null && SessionStore.Current.DisableSessionKeeper; }
			set
			{
				if (SessionStore.Current != null)
					SessionStore.Current.DisableSessionKeeper = value;
			}
		}

		/// <summary>
		/// Goes to a static member of SessionStore rather than the session item, so it can be read
		/// and set with no current session item.
		/// </summary>
		[Category("Appearance")]
		[Description("MultipleQueriesPerSession")]
		[DefaultValue(false)]
		[Bindable(true)]
		[Obsolete("Use the MultipleQueriesPerSession parameter in the appSettings section of your 'web.config' file instead.")]
		public bool MultipleQueriesPerSession
		{
			get { return SessionStore.MultipleQueriesPerSession; }
			set { SessionStore.MultipleQueriesPerSession = value; }
		}

		[Category("Appearance")]
		[Description("PersistentConnection")]
		[DefaultValue(false)]
		[Bindable(true)]
		public bool PersistentConnection
		{
			get { return SessionStore.Current != null ? SessionStore.Current.PersistentConnection : false; }
			set
			{
				if (SessionStore.Current != null)
					SessionStore.Current.PersistentConnection = value;
			}
		}

		[Category("Appearance")]
		[Description("Use language files from CustomLanguagePath property")]
		[DefaultValue(false)]
		[Bindable(true)]
		public bool UseCustomLanguageFiles
		{
			get { return SessionStore.Current != null ? SessionStore.Current.UseCustomLanguageFiles : false; }
			set
			{
				if (SessionStore.Current != null)
					SessionStore.Current.UseCustomLanguageFiles = value;
			}
		}

		/// <summary>
		/// The setter stores Utils.ResolveUrl(value), so the getter can return the resolved form
		/// rather than the exact string assigned.
		/// </summary>
		[Category("Appearance")]
		[Description("Language files for UseCustomLanguageFiles property. Default is \"~\\Language Files\" folder")]
		[DefaultValue("~/Language Files/")]
		[Bindable(true)]
		public string CustomLanguagePath
		{
			get { return SessionStore.Current != null ? SessionStore.Current.CustomLanguagePath : "~/Language Files/"; }
			set
			{
				if (SessionStore.Current != null)
					SessionStore.Current.CustomLanguagePath = Utils.ResolveUrl(value);
			}
		}

		/// <summary>
		/// Like MultipleQueriesPerSession, this goes to a static SessionStore member and needs no
		/// current session item.
		/// </summary>
		[Obsolete("Use the HttpCompressionEnabled parameter in the appSettings section of your 'web.config' file instead.")]
		public bool HttpCompressionEnabled
		{
			get { return SessionStore.HttpCompressionEnabled; }
			set { SessionStore.HttpCompressionEnabled = value; }
		}

		#region Events and event handlers

		/// <summary>
		/// This and every event below forward add and remove to the session item current at that
		/// moment. Handlers are therefore held by that item, not by this settings object, so
		/// removing one only works while the same item is current. Both accessors need a current
		/// session item.
		/// </summary>
		public event LinkCreatedEventhandler LinkCreated
		{
			add { SessionStore.Current.LinkCreated += value; }
			remove { SessionStore.Current.LinkCreated -= value; }
		}

		public event LinkChangedEventHandler LinkChanged
		{
			add { SessionStore.Current.LinkChanged += value; }
			remove { SessionStore.Current.LinkChanged -= value; }
		}

		public event LinkDeletedEventHandler LinkDeleted
		{
			add { SessionStore.Current.LinkDeleted += value; }
			remove { SessionStore.Current.LinkDeleted -= value; }
		}

		public event CustomizeDatasourceCaptionEventHandler CustomizeDatasourceCaption
		{
			add { SessionStore.Current.CustomizeDatasourceCaption += value; }
			remove { SessionStore.Current.CustomizeDatasourceCaption -= value; }
		}

		public event CustomizeDatasourceFieldListEventHandler CustomizeDatasourceFieldList
		{
			add { SessionStore.Current.CustomizeDatasourceFieldList += value; }
			remove { SessionStore.Current.CustomizeDatasourceFieldList -= value; }
		}

		public event CustomizeDatasourceFieldListEventHandler CustomizeDatasourceControlFieldList
		{
			add { SessionStore.Current.CustomizeDatasourceControlFieldList += value; }
			remove { SessionStore.Current.CustomizeDatasourceControlFieldList -= value; }
		}

		public event QueryColumnListItemChangedHandler QueryColumnListItemChanged
		{
			add { SessionStore.Current.QueryColumnListItemChanged += value; }
			remove { SessionStore.Current.QueryColumnListItemChanged -= value; }
		}

		public event EventHandler SyntaxProviderChanged
		{
			add { SessionStore.Current.SyntaxProviderChanged += value; }
			remove { SessionStore.Current.SyntaxProviderChanged -= value; }
		}

		public event DatasourceFieldAddedEventHandler DatasourceFieldAdded
		{
			add { SessionStore.Current.DatasourceFieldAdded += value; }
			remove { SessionStore.Current.DatasourceFieldAdded -= value; }
		}

		public event DatasourceFieldRemovedEventHandler DatasourceFieldRemoved
		{
			add { SessionStore.Current.DatasourceFieldRemoved += value; }
			remove { SessionStore.Current.DatasourceFieldRemoved -= value; }
		}

		public event DatasourceAddedEventHandler DatasourceAdded
		{
			add { SessionStore.Current.DatasourceAdded += value; }
			remove { SessionStore.Current.DatasourceAdded -= value; }
		}

		public event SqlErrorEvenHandler SqlError
		{
			add { SessionStore.Current.SqlError += value; }
			remove { SessionStore.Current.SqlError -= value; }
		}

		public event UserMessageEventHandler UserMessage
		{
			add { SessionStore.Current.UserMessage += value; }
			remove { SessionStore.Current.UserMessage -= value; }
		}

		public event EventHandler SleepModeChanged
		{
			add { SessionStore.Current.SleepModeChanged += value; }
			remove { SessionStore.Current.SleepModeChanged -= value; }
		}

		public event ClientEventHandler SQLUpdated
		{
			add { SessionStore.Current.SQLUpdated += value; }
			remove { SessionStore.Current.SQLUpdated -= value; }
		}

		public event ClientEventHandler ClientSQLUpdated
		{
			add { SessionStore.Current.ClientSQLUpdated += value; }
			remove { SessionStore.Current.ClientSQLUpdated -= value; }
		}

		[Obsolete("Replace it with the same-named SessionStoreItem event or define it via the action filter inherited from the InitializeQueryBuilderAttribute class, and apply it to the controller method.")]
		public event EventHandler Init
		{
			add { SessionStore.Current.Init += value; }
			remove { SessionStore.Current.Init -= value; }
		}

		public event SessionStoreItem.UserDataReceivedHandler UserDataReceived
		{
			add { SessionStore.Current.UserDataReceived += value; }
			remove { SessionStore.Current.UserDataReceived -= value; }
		}

		#endregion
	}

	#endregion
}
