using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

using Twilio;
using Twilio.Types;
using Twilio.Rest.Api.V2010.Account;

using PSLib;


namespace PelroVo
{
	/// <summary>
	/// An implementation of the ISMSService for the Twilio SMS API.
	/// </summary>
	public class cTwilioSMS : ISMSService
	{
		//
		// Authentication
		//
		public string	Username { get; set; }
		public string	Password { get; set; }

		// IMPORTANT: Ensure the client's number is specified with the Country code prefix (ICO format).
		// Setting this property makes formatting the number easier.
		public string CountryCode { get; set; }

		// Twilio API functionality
		private string			m_originator			= "";
		/// <summary>
		/// Setting this contacts Twilio to load the account's numbers on first use, and throws if
		/// the value is not one of them, so credentials must be set first.
		/// </summary>
		public string Originator
		{
			get { return m_originator; }
			set
			{
				Initialize();
				// Check that the new originator is registered on this Twilio account
				if (!m_twilioPhoneNumbers.ContainsKey(value))
				{
					throw new Exception("cTwilioSMS.Originator: '" + value + "' not registered on this Twilio account");
				}
				m_originator = value;
			}
		}

		public IWebProxy Proxy
		{
			// Twilio calls here do not take a proxy, so both reading and setting this throw.
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public string LastResult
		{
			get { return m_lastResult; }
		}
		public int LastResultCode
		{
			get { return m_lastResultCode; }
		}

		// List of available Twilio numbers - mapping the phone number (+447123999888) to the SID (PNAABCD123ABCD123)
		public List<string> TwilioPhoneNumbers
		{
			get
			{
				// Returns a copy of the numbers, so changing the list does not change the
				// registered set.
				var theList = new List<string>();
				foreach (var aKey in m_twilioPhoneNumbers.Keys)
				{
					theList.Add(aKey);
				}
				return theList;
			}
		}

		// Helpers
		private	string																m_lastResult			= "";
		private int																	m_lastResultCode		= -1;
		private Dictionary<string, string>	m_twilioPhoneNumbers	= new Dictionary<string, string>();

		public cTwilioSMS()
		{
			Username = "";
			Password = "";
			CountryCode = "GB";
		}

		private bool m_initialized = false;
		/// <summary>
		/// Loads the account's numbers once per object; after a success later calls return at once
		/// without refreshing them. On failure the exception text goes to LastResult and false is
		/// returned, so the next call tries again.
		/// </summary>
		private bool Initialize()
		{
			if (m_initialized)
			{
				return true;
			}

			try
			{
				// Build the phone number resources
				m_twilioPhoneNumbers.Clear();
				TwilioClient.Init(Username, Password);
				var numbers = Twilio.Rest.Api.V2010.Account.IncomingPhoneNumber.LocalResource.Read();
				foreach (var aNumber in numbers)
				{
					// Add throws on a duplicate number, which lands in the catch and leaves the
					// object uninitialised.
					m_twilioPhoneNumbers.Add(aNumber.PhoneNumber.ToString(), aNumber.Sid);
				}

				// Check we have enough info to consider this object probperly initialized
				if (m_twilioPhoneNumbers.Count > 0)
				{
					// Check that the client's specified originator is registered on the account, and if not just grab the first one
					if (m_originator == "" || !m_twilioPhoneNumbers.ContainsKey(m_originator))
					{
						// An empty or unregistered originator falls back to the first number
						// returned by Twilio.
						m_originator = m_twilioPhoneNumbers.First().Key;
					}
				}
				m_initialized = true;
				return true;
			}
			catch (Exception ex)
			{
				m_lastResult = ex.Message;
				return false;
			}
		}

		public bool TestService()
		{
			return Initialize();
		}

		public double GetCredits()
		{
			throw new NotSupportedException();
		}

		public string GetDeliveryStatus(string msg_id)
		{
			throw new NotSupportedException();
		}

		public string SendSMS(string ToNumber, string Msg, string OptionalRef = "")
		{
			try
			{
				// Mask the number
				ToNumber = cTelUtils.FormatWithPLUSPrefix(ToNumber, CountryCode);

				// Check the Telephone Number
				if (!cTelUtils.IsValidTelNum(ToNumber))
				{
					m_lastResult = "Invalid SMS destination: " + ToNumber;
					return "ERROR";
				}

				// Check for UK Mobile
				if (CountryCode == "GB" && !cTelUtils.IsUKMobileNumber(ToNumber, CountryCode))
				{
					m_lastResult = "Not a valid UK mobile number: " + ToNumber;
					return "ERROR";
				}

				// Initialize if neccesary
				if (!Initialize())
				{
					// LastResult already holds the exception text from Initialize.
					return "ERROR";
				}

				// Create the call
				var phoneNumber = new PhoneNumber(m_originator);
				var message = MessageResource.Create(
					to: new PhoneNumber(ToNumber),
					from: phoneNumber,
					body: Msg
					);

				// Check the txn
				return message.Sid;
			}
			catch (Exception ex)
			{
				// Records the failure and rethrows, so callers get both LastResult and the
				// exception. LastResultCode is never updated by this class and stays -1.
				m_lastResult = ex.GetType().Name + ": " + ex.Message;
				throw;
			}
		}
	}
}
