/*
 * Implements the SMS service interface over the SMS server client, using a numeric client ID (set
 * through Username) and a web code (Password) as credentials. Each operation opens its own
 * wrapper, so Proxy is the default proxy only for that call. Each operation then stores the
 * server's result enum in m_lastResultCode and its name or a message in m_lastResult, for callers
 * to read afterwards. SendSMS formats and checks the destination locally and resolves a USE_VMN
 * originator from CountryCode before it contacts the server.
 */
using System.Net;

using PSLib;


namespace PelroVo
{
	public class cMySMSService : ISMSService
	{
		// ISMSService implementation
		public string Username
		{
			get { return m_clientID.ToString(); }
			// Stored as an int, so the getter returns that number's decimal text rather than the
			// string that was set.
			set { m_clientID = cDBFuncs.ToInt(value); }
		}
		public string Password
		{
			get { return m_webcode; }
			set { m_webcode = value; }
		}
		public string CountryCode { get; set; }
		public string Originator { get; set; }
		public IWebProxy Proxy { get; set; }

		public int LastResultCode
		{
			get { return (int) m_lastResultCode; }
		}
		public string LastResult
		{
			get { return m_lastResult; }
		}

		public cMySMSService()
		{
		}

		public bool TestService()
		{
			using (var theClient = new SMSClientWrapper(Proxy))
			{
				double balance;
				// The credit query serves only as a login and connection check; the balance is
				// discarded.
				m_lastResultCode = theClient.Client.GetCredits(m_webcode, m_clientID, out balance);
				m_lastResult = m_lastResultCode.ToString();
				return (m_lastResultCode == SMSServer.eSMSResult.Success);
			}
		}

		public double GetCredits()
		{
			using (var theClient = new SMSClientWrapper(Proxy))
			{
				double balance;
				m_lastResultCode = theClient.Client.GetCredits(m_webcode, m_clientID, out balance);
				m_lastResult = m_lastResultCode.ToString();
				if (m_lastResultCode == SMSServer.eSMSResult.Success)
				{
					return balance;
				}
				else
				{
					// -1 means the query failed; LastResultCode holds the server's reason.
					return -1;
				}
			}
		}

		public string SendSMS(string ToNumber, string Msg, string OptionalRef="")
		{
			// Mask the number
			ToNumber = cTelUtils.FormatWithPLUSPrefix(ToNumber, CountryCode);

			// Check the Telephone Number
			if (!cTelUtils.IsValidTelNum(ToNumber))
			{
				// Local rejections reuse the server's enum codes but never contact the server.
				m_lastResultCode = SMSServer.eSMSResult.Invalid_Destination;
				m_lastResult = "Invalid SMS destination: " + ToNumber;
				return "ERROR";
			}

			// Check for Mobile number
			if (CountryCode == "GB" && !cTelUtils.IsUKMobileNumber(ToNumber, CountryCode))
			{
				m_lastResultCode = SMSServer.eSMSResult.Invalid_Destination;
				m_lastResult = "Not a valid UK mobile number: " + ToNumber;
				return "ERROR";
			}

			// Sort out the VMN if specified
			string theOriginator = Originator;
			// Only GB and IE have a fixed virtual number here; any other CountryCode fails locally
			// with Invalid_Originator.
			if (theOriginator == "USE_VMN")
			{
				// Originator is an tlephone number and will be rejected by Clickatell unless it's a registered VMN
				// Figure it out using country code of client
				switch (CountryCode)
				{
					case "GB": // United Kingdom
						theOriginator = "447700900001";
						break;
					case "IE": // Eire
						theOriginator = "353850000001";
						break;
					default:
						m_lastResultCode = SMSServer.eSMSResult.Invalid_Originator;
						m_lastResult = "Invalid Originator: Cannot specify 'USE_VMN' for " + CountryCode;
						return "ERROR";
				}
			}

			// Send the message
			using (var theClient = new SMSClientWrapper(Proxy))
			{
				// Here m_lastResult comes from the server's out parameter rather than the enum
				// name, and on success that value is what the caller gets back.
				m_lastResultCode = theClient.Client.SendSMS(m_webcode, m_clientID, CountryCode, theOriginator, ToNumber, Msg, OptionalRef, out m_lastResult);
				return (m_lastResultCode == SMSServer.eSMSResult.Success ? m_lastResult : "ERROR");
			}
		}

		public string GetDeliveryStatus(string msg_id)
		{
			string status = "";
			using (var theClient = new SMSClientWrapper(Proxy))
			{
				m_lastResultCode = theClient.Client.GetDeliveryStatus(m_webcode, m_clientID, msg_id, out status);
				m_lastResult = m_lastResultCode.ToString();
				if (m_lastResultCode == SMSServer.eSMSResult.Success)
				{
					return status;
				}
				else
				{
					return "ERROR";
				}
			}
		}

		// Helpers
		private int m_clientID;
		private string m_webcode = "";
		private string m_lastResult = "";
		private SMSServer.eSMSResult m_lastResultCode;
	}
}
