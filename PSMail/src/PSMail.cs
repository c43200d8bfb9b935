using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.Specialized;
using MailBee;
using MailBee.Pop3Mail;
using MailBee.ImapMail;
using MailBee.SmtpMail;
using MailBee.Security;
using MailBee.Mime;
using MailBee.Proxy;
using System.Windows.Forms;

namespace PSMail
{
	/// <summary>
	/// Connection security options
	/// </summary>
	public enum eConnectionSecurity { None = 0, StartTLS = 1, TLS_or_SSL = 2 }
	
	/// <summary>
	/// POP client wrapper based on the MailBee.NET library
	/// </summary>
	public class cPOP : IDisposable
	{
		/// <summary>
		/// Called when we've successfully logged in to the POP server
		/// </summary>
		public event EventHandler OnLoggedIn;
		/// <summary>
		/// Called when a download from the POP server finishes
		/// </summary>
		public event del_OnDownloadedMessage OnDownloadedMessage;
		/// <summary>Called after we finish downloading all messages</summary>
		public event EventHandler OnFinishedDownloading;
		/// <summary>Log message delegate</summary>
		public delegate void del_OnLogMessage(object Sender, string LogType, string LogText, string LogComment);
		/// <summary>Error delegate</summary>
		public delegate void del_OnError(object Sender, string ErrorMsg);
		/// <summary>Delegate for getting new log messages</summary>
		public event del_OnLogMessage OnLogMessage;
		/// <summary>Fired when there's an error in the background thread</summary>
		public event del_OnError OnError;
		
		/// <summary>SSL security options for the connection</summary>
		public SecurityProtocol SecurityProtocol { get; set; } = SecurityProtocol.Auto;
		/// <summary>Supported login authentication types</summary>
		public AuthenticationMethods AuthMethods { get; set; } = AuthenticationMethods.All;
		public string Server { get; set; }
		public int Port { get; set; }
		public eConnectionSecurity ConnectionSecurity { get; set; }
		public AuthenticationOptions AuthOptions { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public int Timeout { get; set; }
		public bool Cancelled { get; set; }

		// -------- PRIVATE ------------------

		private string m_proxyServer = "", m_proxyUsername = "", m_proxyPassword = "";
		private int m_proxyPort;
		private ProxyProtocol m_proxyProtocol;
		private MailBee.Pop3Mail.Pop3 m_mailBeePOP;
		private Queue<string> m_downloadUids = new Queue<string>();
		private bool m_downloading = false;

		public cPOP()
		{
			// The library licence key is process-wide, so setting it in each constructor is
			// harmless.
			Global.LicenseKey = "YOUR-MAILBEE-LICENSE-KEY";

			//Defaults
			this.Server = "";
			this.Username = "";
			this.Password = "";
			this.Port = 0;
			this.ConnectionSecurity = eConnectionSecurity.None;
			this.Timeout = 30;
			this.AuthMethods = AuthenticationMethods.All;
			this.AuthOptions = AuthenticationOptions.None;
			Cancelled = false;
		}

		public void Dispose()
		{
			Disconnect();
		}

		public void SetupProxy(string Server, int Port, string Username, string Password, ProxyProtocol Protocol)
		{
			m_proxyServer = Server;
			m_proxyPort = Port;
			m_proxyUsername = Username;
			m_proxyPassword = Password;
			m_proxyProtocol = Protocol;
		}

		/// <summary>
		/// Tests the connection to the POP (synchronous)
		/// </summary>
		/// <param name="ErrorMsg">Error message if the connection was unsuccessful</param>
		/// <returns>True if succeeded, false if failed</returns>
		public bool TestConnect(out string ErrorMsg)
		{
			string tmp;
			return TestConnect(out ErrorMsg, out tmp);
		}
		/// <summary>
		/// Tests the connection to the POP (synchronous)
		/// </summary>
		/// <param name="ErrorMsg">Error message if the connection was unsuccessful</param>
		/// <param name="Capabilities">Supported capabilities (for logging purposes)</param>
		/// <returns>True if succeeded, false if failed</returns>
		public bool TestConnect(out string ErrorMsg, out string Capabilities)
		{
			bool ret = false;
			bool loggedIn = false;
			ErrorMsg = "";
			Capabilities = "";

			// Uses a throwaway Pop3 instance, so testing never disturbs the session opened by
			// Connect.
			using (Pop3 p = new Pop3())
			{
				p.Timeout = this.Timeout * 1000;
				if (m_proxyProtocol != ProxyProtocol.None && m_proxyServer != "")
				{
					p.Proxy.Name = m_proxyServer;
					p.Proxy.Port = m_proxyPort;
					p.Proxy.AccountName = m_proxyUsername;
					p.Proxy.Password = m_proxyPassword;
					p.Proxy.Protocol = m_proxyProtocol;
				}

				switch (this.ConnectionSecurity)
				{
					case eConnectionSecurity.None:
						p.SslMode = SslStartupMode.Manual;
						break;
					case eConnectionSecurity.StartTLS:
						p.SslMode = SslStartupMode.UseStartTls;
						break;
					case eConnectionSecurity.TLS_or_SSL:
						p.SslMode = SslStartupMode.OnConnect;
						break;
				}

				p.SslProtocol = this.SecurityProtocol;

				// A Port of 0 means pick the default: 995 for TLS on connect, otherwise 110. The
				// chosen value is written back into Port, so later calls reuse it.
				if (Port == 0)
					Port = this.ConnectionSecurity == eConnectionSecurity.TLS_or_SSL ? 995 : 110;

				try
				{
					ret = p.Connect(this.Server, this.Port, true);

					if (ret)
					{
						loggedIn = p.Login(this.Username, this.Password);

						if (!loggedIn)
							ErrorMsg = "Incorrect account username/password";
						else
						{
							// Extensions are only collected after a successful login. The result
							// ends with a trailing ", ", e.g. "UIDL, TOP, ".
							StringDictionary dic = p.GetExtensions();
							if (dic != null)
							{
								foreach(string key in dic.Keys)
									Capabilities += key + ", ";
							}
						}
					}
				}
				catch (Exception E)
				{
					// The exception came after a successful connect but before login succeeded, so
					// the message is prefixed with a login hint.
					if (ret && !loggedIn)
					{
						ErrorMsg = "Connection successful, but logon failed - please check the username/password." + System.Environment.NewLine;
					}
					ErrorMsg += E.Message;
					ret = false;
				}
			}
			
			// Both connect and login must succeed. ret alone is true after a connect even if login
			// returned false.
			return ret && loggedIn;
		}
		


		/// <summary>
		/// Connect to POP asynchronously
		/// </summary>
		public void Connect()
		{
			// Clears Cancelled and disposes of any previous session first, so a new Connect always
			// starts from a fresh Pop3 instance.
			Cancelled = false;
			Disconnect();
			m_mailBeePOP = new MailBee.Pop3Mail.Pop3();
			m_mailBeePOP.Log.Enabled = true;
			m_mailBeePOP.Log.MemoryLog = true;
			// Every library log entry is forwarded to OnLogMessage, which can fire on the
			// library's background thread.
			m_mailBeePOP.LogNewEntry += new LogNewEntryEventHandler(m_pop_LogNewEntry);

			m_mailBeePOP.Timeout = this.Timeout * 1000;
			if (m_proxyProtocol != ProxyProtocol.None && m_proxyServer != "")
			{
				m_mailBeePOP.Proxy.Name = m_proxyServer;
				m_mailBeePOP.Proxy.Port = m_proxyPort;
				m_mailBeePOP.Proxy.AccountName = m_proxyUsername;
				m_mailBeePOP.Proxy.Password = m_proxyPassword;
				m_mailBeePOP.Proxy.Protocol = m_proxyProtocol;
			}

			switch (this.ConnectionSecurity)
			{
				case eConnectionSecurity.None:
					m_mailBeePOP.SslMode = SslStartupMode.Manual;
					break;
				case eConnectionSecurity.StartTLS:
					m_mailBeePOP.SslMode = SslStartupMode.UseStartTls;
					break;
				case eConnectionSecurity.TLS_or_SSL:
					m_mailBeePOP.SslMode = SslStartupMode.OnConnect;
					break;
			}

			m_mailBeePOP.SslProtocol = this.SecurityProtocol;

			if (Port == 0)
				Port = this.ConnectionSecurity == eConnectionSecurity.TLS_or_SSL ? 995 : 110;

			try
			{
				m_mailBeePOP.BeginConnect(this.Server, this.Port, true, new AsyncCallback(Connect_Callback), null);
			}
			catch (Exception E)
			{
				ReportException("Unable to connect to POP server", E);
				Disconnect();
			}
		}

		/// <summary>
		/// Async chain: connect, then login, then OnLoggedIn. If EndConnect returns false, nothing
		/// further happens and no error is reported.
		/// </summary>
		private void Connect_Callback(IAsyncResult res)
		{
			//Check we got connected
			try
			{
				if (m_mailBeePOP.EndConnect())
				{
					m_mailBeePOP.BeginLogin(null, null, 
						this.Username, this.Password, 
						this.AuthMethods, this.AuthOptions, 
						null, new AsyncCallback(Login_Callback), null);
				}
			}
			catch (Exception E)
			{
				ReportException("Unable to connect to POP server", E);
				Disconnect();
			}
		}

		private void Login_Callback(IAsyncResult res)
		{
			try
			{
				// A false result from EndLogin is silent. Only exceptions reach OnError.
				if (m_mailBeePOP.EndLogin())
				{
					if (OnLoggedIn != null)
						OnLoggedIn(this, EventArgs.Empty);
				}
			}
			catch (Exception E)
			{
				ReportException("Unable to login to POP server", E);
				Disconnect();
			}
		}

		/// <summary>
		/// Disconnect from the POP server if we're connected
		/// </summary>
		public void Disconnect()
		{
			// Safe to call repeatedly: a null instance is skipped, and errors from Disconnect
			// itself are swallowed so disposal still happens.
			if (m_mailBeePOP != null)
			{
				try
				{
					m_mailBeePOP.Disconnect();
				}
				catch (Exception) { }

				// The handler is detached before disposing, so late log entries from this instance
				// are not forwarded.
				m_mailBeePOP.LogNewEntry -= new LogNewEntryEventHandler(m_pop_LogNewEntry);
				m_mailBeePOP.Dispose();
				m_mailBeePOP = null;
				m_downloading = false;
			}
		}

		/// <summary>
		/// Returns an array of UID strings for all emails we can see on the server
		/// </summary>
		/// <returns>Array of UIDs</returns>
		public string[] GetAllEmailUids()
		{
			try
			{
				return m_mailBeePOP.GetMessageUids();
			}
			catch (Exception E)
			{
				ReportException("Unable to get message UIDs from the server", E);
				// On failure returns an empty array instead of throwing. Callers only learn of the
				// error through OnError.
				return new string[] { };
			}
		}

		/// <summary>
		/// Downloads a list of emails (async process, with DownloadedMsg event firing for each one)
		/// </summary>
		/// <param name="Uids">List of emails to download</param>
		public void DownloadEmails(List<string> Uids)
		{
			// Skips uids already queued, so repeated calls while a batch is running do not
			// download the same message twice. Duplicates in Uids itself are also collapsed.
			foreach (string uid in Uids)
			{
				if (!m_downloadUids.Contains(uid))
					m_downloadUids.Enqueue(uid);
			}

			if (!m_downloading)
				DownloadNext();
		}

		/// <summary>
		/// Delete an email from the POP server using its index
		/// </summary>
		public bool DeleteEmail(int IndexOnServer)
		{
			// Requires an active connection from Connect. m_mailBeePOP is null before that, or
			// after Disconnect.
			return m_mailBeePOP.DeleteMessage(IndexOnServer);
		}
		/// <summary>
		/// Delete a message from the POP server, using its UID
		/// </summary>
		/// <param name="Uid">Unique identifier for the email</param>
		public bool DeleteEmail(string Uid)
		{
			//Get its index first
			return m_mailBeePOP.DeleteMessage(m_mailBeePOP.GetMessageIndexFromUid(Uid));
		}

		private void ReportException(string ErrorText, Exception E)
		{
			if (OnLogMessage != null)
				OnLogMessage(this, "ERROR", ErrorText, E.GetType().ToString() + " : " + E.Message);

			if (OnError != null)
				OnError(this, E.Message);
		}

		/// <summary>
		/// Downloads one message at a time: each completion callback calls back in here, so the
		/// queue drains serially and OnFinishedDownloading fires once the queue is empty or
		/// Cancelled is set.
		/// </summary>
		private void DownloadNext()
		{
			if (m_downloadUids.Count == 0 || Cancelled)
			{
				m_downloading = false;
				//Fire finished
				if (OnFinishedDownloading != null)
					OnFinishedDownloading(this, EventArgs.Empty);

				return;
			}

			try
			{
				// The uid is dequeued before the index lookup, so a uid that fails to resolve is
				// dropped rather than retried.
				string uid = m_downloadUids.Dequeue();
				int iIndex = m_mailBeePOP.GetMessageIndexFromUid(uid);
				m_downloading = true;
				m_mailBeePOP.BeginDownloadMessage(iIndex, -1, new AsyncCallback(Download_Callback), null);
			}
			catch (Exception E)
			{
				try 
				{ 
					// Ends any pending async download so the Pop3 object is not left in a busy
					// state. After an error, no further download is started, so the remaining
					// queue stays waiting until DownloadEmails is called again.
					m_mailBeePOP.EndDownloadMessage(); 
				}
				catch(Exception) { }
				m_downloading = false;

				//Report the exception
				ReportException(E.Message, E);
			}
		}

		/// <summary>
		/// Runs on a background thread, not the UI thread, so OnDownloadedMessage handlers that
		/// touch Windows Forms controls have to marshal back themselves.
		/// </summary>
		private void Download_Callback(IAsyncResult res)
		{
			MailMessage Msg = null;
			try
			{
				Msg = m_mailBeePOP.EndDownloadMessage();
			}
			catch (Exception E)
			{
				ReportException("Download failed - perhaps try increasing the timeout value?", E);
			}

			if (OnDownloadedMessage != null && 
				Msg != null)
			{
				//Fire the event
				OnDownloadedMessage(this, Msg);
			}
			// Continues with the next message even when this download failed, so one bad message
			// does not stop the batch.
			DownloadNext();
		}
		/// <summary>Delegate used by the DownloadedMsg event</summary>
		public delegate void del_OnDownloadedMessage(object Sender, MailBee.Mime.MailMessage Msg);

		private void m_pop_LogNewEntry(object sender, LogNewEntryEventArgs e)
		{
			if (OnLogMessage != null)
				OnLogMessage(this, e.NewEntry.MessageType.ToString().ToUpper(), e.NewEntry.MessageText, e.NewEntry.MessageComment);
		}
		
	}		

	/// <summary>Type of IMAP envelope to download</summary>
	public enum cIMAPEnvelopeType { FlagsOnly = 0, Envelope = 1, FullMessage = 2 }

	

	/// <summary>
	/// SMTP client, based on the MailBee.NET library
	/// </summary>
	public class cSMTP
	{
		// -- AUTH
		public SecurityProtocol SecurityProtocol { get; set; } = SecurityProtocol.Auto;
		public AuthenticationMethods AuthMethods { get; set; } = AuthenticationMethods.All;

		// ----- PROPERTIES ---------------
		public string Server { get; set; }
		public int Port { get; set; }
		public bool AuthReq { get; set; }
		public eConnectionSecurity ConnectionSecurity { get; set; }
		public AuthenticationOptions AuthOptions { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public string SenderEmail { get; set; }
		public string SenderName { get; set; }

		// --------- EVENTS -------------
		public event del_OnSendProgress OnSendProgress;
		public delegate void del_OnSendProgress(object Sender, int PercentProgress);

		//------ PRIVATE ------------
		private string m_proxyServer = "", m_proxyUsername = "", m_proxyPassword = "";
		private int m_proxyPort;
		private ProxyProtocol m_proxyProtocol;
		private MailBee.SmtpMail.SmtpServer m_mailBeeSMTP;


		public cSMTP()
		{
			Global.LicenseKey = "YOUR-MAILBEE-LICENSE-KEY";

			this.Server = "";
			this.Port = 0;
			this.AuthReq = false;
			this.Username = "";
			this.Password = "";
			this.ConnectionSecurity = eConnectionSecurity.None;
			this.SenderEmail = "";
			this.SenderName = "";
		}

		
		public void SetupProxy(string Server, int Port, string Username, string Password, ProxyProtocol Protocol)
		{
			m_proxyServer = Server;
			m_proxyPort = Port;
			m_proxyUsername = Username;
			m_proxyPassword = Password;
			m_proxyProtocol = Protocol;
		}

		public MailBee.SmtpMail.SmtpServer MailBeeSMTP
		{
			get
			{
				// Built once and cached. Changing Server, Port, credentials, security or proxy
				// settings after the first use has no effect on this instance.
				if (m_mailBeeSMTP != null)
					return m_mailBeeSMTP;

				m_mailBeeSMTP = new SmtpServer(this.Server, this.Username, this.Password);
				switch (this.ConnectionSecurity)
				{
					case eConnectionSecurity.None:
						m_mailBeeSMTP.SslMode = SslStartupMode.Manual;
						break;
					case eConnectionSecurity.StartTLS:
						m_mailBeeSMTP.SslMode = SslStartupMode.UseStartTls;
						break;
					case eConnectionSecurity.TLS_or_SSL:
						m_mailBeeSMTP.SslMode = SslStartupMode.OnConnect;
						break;
				}

				m_mailBeeSMTP.SslProtocol = this.SecurityProtocol;
				// Default ports when Port is 0: 465 for TLS on connect, otherwise 25. Unlike cPOP,
				// the Port property itself is left at 0.
				m_mailBeeSMTP.Port = Port == 0 ? (ConnectionSecurity == eConnectionSecurity.TLS_or_SSL ? 465 : 25) : Port;

				// Without AuthReq, credentials and auth methods are cleared, so the server is
				// contacted without authentication even though the constructor was given the
				// username.
				if (!this.AuthReq)
				{
					m_mailBeeSMTP.AccountName = "";
					m_mailBeeSMTP.Password = "";
					m_mailBeeSMTP.AuthMethods = AuthenticationMethods.None;
					m_mailBeeSMTP.AuthOptions = AuthenticationOptions.None;
				}
				else
				{
					m_mailBeeSMTP.AccountName = this.Username;
					m_mailBeeSMTP.Password = this.Password;
					m_mailBeeSMTP.AuthMethods = AuthMethods;
					m_mailBeeSMTP.AuthOptions = this.AuthOptions;
				}

				// The proxy is used whenever a proxy server name is set, without checking the
				// protocol. cPOP also requires the protocol to be other than None.
				if (m_proxyServer != "")
				{
					m_mailBeeSMTP.Proxy.Name = m_proxyServer;
					m_mailBeeSMTP.Proxy.Port = m_proxyPort;
					m_mailBeeSMTP.Proxy.AccountName = m_proxyUsername;
					m_mailBeeSMTP.Proxy.Password = m_proxyPassword;
					m_mailBeeSMTP.Proxy.Protocol = m_proxyProtocol;
				}

				return m_mailBeeSMTP;
			}
		}


		private void msg_MessageDataChunkSent(object sender, SmtpMessageDataChunkSentEventArgs e)
		{
			if (OnSendProgress != null)
			{
				// Converts bytes sent into a 0–100 percentage, e.g. 512 of 2048 bytes gives 25.
				// The value is clamped to 100 in case the count overshoots. A zero total length
				// gives NaN or infinity in float, which the int cast does not guard against.
				float fPercent = ((float)e.TotalBytesSent / (float)e.DataTotalLength) * 100.0f;
				int PercentInt = (int)fPercent;

				OnSendProgress(this, Math.Min(PercentInt, 100));
			}
		}

		public void SendMailMessage(MailBee.Mime.MailMessage MsgToSend)
		{
			//Try to send the message
			try
			{
				MailBee.SmtpMail.Smtp mailer = new Smtp();
				mailer.SmtpServers.Add(MailBeeSMTP);
				mailer.Message = MsgToSend;
				// A new Smtp instance is created per send, so the progress handler is attached
				// fresh each time and is not shared between sends.
				mailer.MessageDataChunkSent += new SmtpMessageDataChunkSentEventHandler(msg_MessageDataChunkSent);
				mailer.Send();
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Test our connection to an SMTP server. Uses the settings configured in the class.
		/// </summary>
		/// <param name="ToEmail">Email address to send test to</param>
		/// <param name="ToName">Recipient name for test</param>
		/// <param name="Subject">Subject text</param>
		/// <param name="BodyPlainText">Message body (plain text)</param>
		/// <returns>True if email sent OK</returns>
		public bool TestSendEmail(string ToEmail, string ToName, string Subject, string BodyPlainText)
		{
			TestSendResult Result;
			return TestSendEmail(ToEmail, ToName, "", "", Subject, BodyPlainText, out Result);
		}

		/// <summary>
		/// Test our connection to an SMTP server. Uses the settings configured in the class.
		/// </summary>
		/// <param name="ToEmail">Email address to send test to</param>
		/// <param name="ToName">Recipient name for test</param>
		/// <param name="CcEmail">Email address to CC</param>
		/// <param name="CcName">Recipient CC name</param>
		/// <param name="Subject">Subject text</param>
		/// <param name="BodyPlainText">Message body (plain text)</param>
		/// <param name="Result">Outpt test result</param>
		/// <returns>True if email sent OK</returns>
		public bool TestSendEmail(string ToEmail, string ToName, string CcEmail, string CcName, string Subject, string BodyPlainText, out TestSendResult Result)
		{
			MailMessage Msg = new MailMessage();

			Msg.From = new EmailAddress(SenderEmail, SenderName);
			Msg.To.Add(ToEmail, ToName);
			if (CcEmail != "")
				Msg.Cc.Add(CcEmail, CcName);

			// Line breaks are stripped from the subject so it stays a single header line. The HTML
			// variant does not do this.
			Msg.Subject = Subject.Replace("\r", "").Replace("\n", "");
			Msg.BodyPlainText = FixBareLineFeeds(BodyPlainText);

			Smtp mailer = new Smtp();
			mailer.SmtpServers.Add(MailBeeSMTP);
			mailer.Message = Msg;
			// Fails only when every recipient is rejected. A partial rejection still counts as OK.
			Result = mailer.TestSend(SendFailureThreshold.AllRecipientsFailed);
			return Result == TestSendResult.OK;
		}

		/// <summary>Fix bare line feeds in a piece of text and make sure all lines end in a Mail-supported CRLF</summary>
		/// <param name="Value">Text to process</param>
		/// <returns>Fixed text</returns>
		public static string FixBareLineFeeds(string Value)
		{
			// Inserts a CR before every LF not already preceded by one, e.g. "a\nb\r\nc" becomes
			// "a\r\nb\r\nc". Scanning starts at 1 because a LF at position 0 has no preceding
			// character, so a leading bare LF is left as it is.
			StringBuilder s = new StringBuilder(Value);
			int iIndex = 1;
			while (iIndex < s.Length)
			{
				if (s[iIndex] == '\n' && s[iIndex - 1] != '\r')
				{
					s.Insert(iIndex, '\r');
					// Skips both the inserted CR and the LF after it, so the same LF is never
					// examined twice and the loop cannot insert endlessly.
					iIndex += 2;
				}
				else
					++iIndex;
			}
			return s.ToString();
		}
		
		/// <summary>
		/// Quickly send a plain-text email (convenience function for PowerShell mainly, since it handles all the weird bits)
		/// </summary>
		/// <param name="ToEmail">Email address to send to</param>
		/// <param name="ToName">Recipient name</param>
		/// <param name="Subject">Subject text</param>
		/// <param name="BodyPlainText">Body text (no CR/LF required)</param>
		/// <param name="AttFiles">Optional list of file paths to add as attachments</param>
		public string QuickSendPlainEmail(string ToEmail, string ToName, string Subject, string BodyPlainText, string[] AttFiles = null)
		{
			return QuickSendPlainEmail(ToEmail, ToName, "", "", Subject, BodyPlainText, AttFiles);
		}
		
		/// <summary>
		/// Quickly send a plain-text email (convenience function for PowerShell mainly, since it handles all the weird bits)
		/// </summary>
		/// <param name="ToEmail">Email address to send to</param>
		/// <param name="ToName">Recipient name</param>
		/// <param name="CcEmail">Email address to CC</param>
		/// <param name="CcName">CC Name</param>
		/// <param name="Subject">Subject text</param>
		/// <param name="BodyPlainText">Body text (no CR/LF required)</param>
		/// <param name="AttFiles">Optional list of file paths to add as attachments</param>
		public string QuickSendPlainEmail(string ToEmail, string ToName, string CcEmail, string CcName, string Subject, string BodyPlainText, string[] AttFiles = null)
		{
			MailMessage Msg = new MailMessage();

			Msg.From = new EmailAddress(SenderEmail, SenderName);
			Msg.To.Add(ToEmail, ToName);
			if (CcEmail != "")
				Msg.Cc.Add(CcEmail, CcName);

			Msg.Subject = Subject.Replace("\r", "").Replace("\n", "");
			Msg.BodyPlainText = FixBareLineFeeds(BodyPlainText);
			// Empty or null paths are skipped rather than passed to the attachment list.
			if (AttFiles != null && AttFiles.Length > 0)
			{
				foreach (string AttFile in AttFiles)
				{
					if (string.IsNullOrEmpty(AttFile) == false)
						Msg.Attachments.Add(AttFile);
				}
			}

			// Errors are returned as "TypeName : message" instead of being thrown, which suits
			// scripting callers. An empty string means the message was sent.
			try
			{
				SendMailMessage(Msg);
			}
			catch (Exception E)
			{
				return E.GetType().Name + " : " + E.Message;
			}
			return "";
		}
		/// <summary>
		/// Quickly send an HTML email (also adds the plain-text version for fall-back)
		/// </summary>
		/// <param name="ToEmail">Email address to send to</param>
		/// <param name="ToName">Recipient name</param>
		/// <param name="Subject">Subject text</param>
		/// <param name="BodyHTMLText">Body text, as HTML</param>
		/// <param name="AttFiles">Optional list of file paths to add as attachments</param>
		public string QuickSendHTMLEmail(string ToEmail, string ToName, string Subject, string BodyHTMLText, string[] AttFiles = null)
		{
			return QuickSendHTMLEmail(ToEmail, ToName, "", "", Subject, BodyHTMLText, AttFiles);
		}
		/// <summary>
		/// Quickly send an HTML email (also adds the plain-text version for fall-back)
		/// </summary>
		/// <param name="ToEmail">Email address to send to</param>
		/// <param name="ToName">Recipient name</param>
		/// <param name="CcEmail">Email address to CC</param>
		/// <param name="CcName">CC Name</param>
		/// <param name="Subject">Subject text</param>
		/// <param name="BodyHTMLText">Body text, as HTML</param>
		/// <param name="AttFiles">Optional list of file paths to add as attachments</param>
		public string QuickSendHTMLEmail(string ToEmail, string ToName, string CcEmail, string CcName, string Subject, string BodyHTMLText, string[] AttFiles = null)
		{
			MailMessage Msg = new MailMessage();

			Msg.From = new EmailAddress(SenderEmail, SenderName);
			Msg.To.Add(ToEmail, ToName);
			if (CcEmail != "")
				Msg.Cc.Add(CcEmail, CcName);
			Msg.Subject = Subject;
			Msg.BodyHtmlText = BodyHTMLText;
			// Generates the plain-text alternative from the HTML body, so the message carries both
			// parts.
			Msg.MakePlainBodyFromHtmlBody();
			if (AttFiles != null && AttFiles.Length > 0)
			{
				foreach (string AttFile in AttFiles)
				{
					if (string.IsNullOrEmpty(AttFile) == false)
						Msg.Attachments.Add(AttFile);
				}
			}

			try
			{
				SendMailMessage(Msg);
			}
			catch (Exception E)
			{
				return E.GetType().Name + " : " + E.Message;
			}
			return "";
		}

		/// <summary>
		/// "Obscure" a password string to show what it looks like
		/// </summary>
		private string ObscurePassword(string Password)
		{
			// Shows the first two characters and the last one, e.g. "secret99" becomes
			// "se********9". Passwords of four characters or fewer show only asterisks, so no
			// characters are revealed.
			if (Password == "")
				return "";
			if (Password.Length <= 4)
				return "********";

			return Password.Substring(0, 2) + "********" + Password.Substring(Password.Length - 1, 1);
		}

		public override string ToString()
		{
			StringBuilder S = new StringBuilder();
			S.AppendLine("Server:   " + this.Server);
			S.AppendLine("Port:     " + this.Port);
			S.AppendLine("AuthReq:  " + this.AuthReq);
			S.AppendLine("Username: " + this.Username);
			S.AppendLine("Password: " + ObscurePassword(this.Password));
			S.AppendLine("Security: " + this.ConnectionSecurity.ToString());

			if (m_proxyServer != "")
			{
				S.AppendLine("Proxy Server:   " + m_proxyServer);
				S.AppendLine("Proxy Port:     " + m_proxyPort);
				S.AppendLine("Proxy Username: " + m_proxyUsername);
				S.AppendLine("Proxy Password: " + ObscurePassword(m_proxyPassword));
			}

			return S.ToString();
		}
	}

}
