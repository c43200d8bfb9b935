/*
 * Sends SMS through the TextAnywhere web service proxy, implementing the same service interface as
 * the other providers. Every call creates a new Service client and copies Proxy onto it. For sends
 * and tests, the '#'-delimited numeric result code is parsed from the reply into m_lastResultCode,
 * and its description from GetResultText goes into m_lastResult; code 1 counts as success. SendSMS
 * first formats and checks the destination and classifies Originator with CalcOriginatorType,
 * rejecting unusable kinds locally with code -1 and no network call. Credits are parsed from the
 * balance reply, and delivery status is not supported.
 */
using System;
using System.Net;

using PSLib;
using PelroVo.net.textapp.www;


namespace PelroVo
{
	/// <summary>
	/// An implementation of the ISMSService for the TextAnywhere SMS API (implemented via a web service)
	/// See: https://www.textanywhere.net/apidetails
	/// </summary>
	public class cTextAnywhereSMS : ISMSService
	{
		//
		// Authentication
		//
		public string		Username		{ get; set; }
		public string		Password		{ get; set; }


		// IMPORTANT: Ensure the client's number is specified with the Country code prefix (ICO format).
		// Setting this property makes formatting the number easier.
		public string CountryCode { get; set; }

		/// <summary>
		/// The Originator of the SMS message. This is what the client's recipient will see for the source of the message.
		/// </summary>
		public string		Originator		{ get; set; }

		// Proxy
		public IWebProxy Proxy { get; set; }

		// Results
		public string LastResult
		{
			get { return m_lastResult; }
		}
		public int LastResultCode
		{
			get { return m_lastResultCode; }
		}
		private string								m_lastResult		= "";
		/// <summary>
		/// -1 stands both for no call made yet and for every local check failure, exception or
		/// unparsable reply.
		/// </summary>
		private int										m_lastResultCode	= -1;


		// Construction
		public cTextAnywhereSMS()
		{
			// Defaults assume a UK account with a text originator; CountryCode "GB" is what allows
			// email and UK mobile originators and turns on the UK mobile destination check.
			Username = "";
			Password = "";
			CountryCode = "GB";
			Originator = "NOREPLY";
		}


		// Test
		public bool TestService()
		{
			// The client is created and disposed per call, so a change to Proxy takes effect on
			// the next call.
			using (var theClient = new net.textapp.www.Service())
			{
				theClient.Proxy = Proxy;
				// Sends through the service's test method with fixed values, so success shows the
				// credentials and connection work; replyMethod 1 with a text originator matches
				// the Text case in SendSMS.
				string res = theClient.TestSendSMS(
					returnResult: true,
					loginName: Username,
					password: Password,
					clientBillingRef: "ClientRef",
					clientMessageRef: "MsgRef",
					OriginatorTon: "SMS Test",
					destinations: "+447700900002",
					body: "Test Message",
					validity: 72,
					characterSet: 2,
					replyMethod: 1,
					returnCsvString: "",
					serviceNumber: "");

				m_lastResultCode = GetResultCode(res);
				m_lastResult = GetResultText(m_lastResultCode);
				// Only code 1 is success; code 0, which GetResultText reports as authentication
				// succeeded, still returns false.
				return (m_lastResultCode == 1);
			}
		}

		/// <summary>
		/// Originator is overloaded to be a telephone number, text for short codes or email address for email2SMS
		/// Additional checks need to be made against the country code to ensure the value is
		/// compatible with the configuration.
		/// </summary>
		public enum eTextAnywhereOriginator
		{
			Text,
			Email,
			Mobile,
			Invalid_Email_NonUK,
			Invalid_Mobile_NonUK,
			Invalid_Telephone
		}
		/// <summary>
		/// Order matters: email is tested first, then a UK mobile number (tested with an empty
		/// country code rather than aCountryCode), then any other telephone format, and only a
		/// value that passes none of these counts as text. Email and mobile originators are allowed
		/// only when aCountryCode is "GB".
		/// </summary>
		public static eTextAnywhereOriginator CalcOriginatorType(string aOriginator, string aCountryCode)
		{
			// Check Email first
			if (cString.ValidateEmail(aOriginator))
			{
				if (aCountryCode == "GB")
				{
					return eTextAnywhereOriginator.Email;
				}
				else
				{
					return eTextAnywhereOriginator.Invalid_Email_NonUK;
				}
			}

			// Check mobile numbers
			if (cTelUtils.IsUKMobileNumber(aOriginator, ""))
			{
				if (aCountryCode == "GB")
				{
					return eTextAnywhereOriginator.Mobile;
				}
				else
				{
					return eTextAnywhereOriginator.Invalid_Mobile_NonUK;
				}
			}

			// See if it has a valid tel number format
			if (cTelUtils.IsValidTelNum(aOriginator))
			{
				// A telephone number that is not a UK mobile is rejected as a sender whatever the
				// country.
				return eTextAnywhereOriginator.Invalid_Telephone;
			}

			// Short code?
			return eTextAnywhereOriginator.Text;
		}


		// Methods
		public string SendSMS(string ToNumber, string Msg, string OptionalRef="")
		{
			// Any exception from formatting, the checks or the service call is recorded in the
			// results and rethrown in the catch below.
			try
			{
				// Mask the number
				ToNumber = cTelUtils.FormatWithPLUSPrefix(ToNumber, CountryCode);

				// Check the Telephone Number
				if (!cTelUtils.IsValidTelNum(ToNumber))
				{
					m_lastResult = "Invalid SMS destination: " + ToNumber;
					m_lastResultCode = -1;
					return "ERROR";
				}

				// Check for UK Mobile
				if (CountryCode == "GB" && !cTelUtils.IsUKMobileNumber(ToNumber, CountryCode))
				{
					// For GB accounts only mobile destinations pass; other countries skip this
					// check.
					m_lastResult = "Not a valid UK mobile number: " + ToNumber;
					m_lastResultCode = -1;
					return "ERROR";
				}

				// Check the Originator
				int theOriginatorTON = 1;
				string theOriginatorStr = "";
				string theOriginatorEmail = "";
				eTextAnywhereOriginator theOrigType = CalcOriginatorType(Originator, CountryCode);
				switch (theOrigType)
				{
					case eTextAnywhereOriginator.Text:
						theOriginatorTON = 1;
						theOriginatorStr = Originator;
						// Text senders are cut to 11 characters, e.g. "ABCDEFGHIJKLMN" (14)
						// becomes "ABCDEFGHIJK".
						if (theOriginatorStr.Length > 11)
						{
							theOriginatorStr = theOriginatorStr.Substring(0, 11);
						}
						break;
					case eTextAnywhereOriginator.Email:
						theOriginatorTON = 2;
						// An email sender travels in returnCsvString and leaves theOriginatorStr
						// empty.
						theOriginatorEmail = Originator;
						break;
					case eTextAnywhereOriginator.Mobile:
						theOriginatorTON = 4;
						theOriginatorStr = Originator;
						break;
					// These three kinds fail with code -1 before any service client is created.
					case eTextAnywhereOriginator.Invalid_Email_NonUK:
						m_lastResult = "Invalid originator: email specified for non-UK account";
						m_lastResultCode = -1;
						return "ERROR";
					case eTextAnywhereOriginator.Invalid_Mobile_NonUK:
						m_lastResult = "Invalid originator: UK mobile specified for non-UK account";
						m_lastResultCode = -1;
						return "ERROR";
					case eTextAnywhereOriginator.Invalid_Telephone:
						m_lastResult = "Invalid originator: " + Originator;
						m_lastResultCode = -1;
						return "ERROR";
				}

				// Send the message
				using (var theClient = new net.textapp.www.Service())
				{
					theClient.Proxy = Proxy;
					// The sender text goes in OriginatorTon, the kind code in replyMethod and the
					// email in returnCsvString; OptionalRef becomes the billing reference, while
					// the message reference stays fixed.
					string theRes = theClient.SendSMS(
						returnResult: true,
						loginName: Username,
						password: Password,
						clientBillingRef: OptionalRef,
						clientMessageRef: "MsgRef",
						OriginatorTon: theOriginatorStr,
						destinations: ToNumber,
						body: Msg,
						validity: 72,
						characterSet: 2,
						replyMethod: theOriginatorTON,
						returnCsvString: theOriginatorEmail,
						serviceNumber: "");

					m_lastResultCode = GetResultCode(theRes);
					m_lastResult = GetResultText(m_lastResultCode);
					// On success this returns the literal "SUCCESS", not anything taken from the
					// reply.
					return (m_lastResultCode == 1 ? "SUCCESS" : "ERROR");
				}
			}
			catch (Exception ex)
			{
				// The failure is recorded for LastResult and LastResultCode, and then "throw;"
				// rethrows the same exception with its stack trace.
				m_lastResult = ex.GetType().Name + ": " + ex.Message;
				m_lastResultCode = -1;
				throw;
			}
		}

		public double GetCredits()
		{
			using (var theClient = new net.textapp.www.Service())
			{
				theClient.Proxy = Proxy;
				// Trimming first keeps leading whitespace from shifting the four characters that
				// are dropped; Remove throws if fewer than four are left, and because that happens
				// outside the try below, the exception reaches the caller.
				string theBalance = theClient.GetCreditsLeft(true, Username, Password).Trim();
				theBalance = theBalance.Remove(0, 4);	// In the format "OK n" - get rid of "OK  bit"
				theBalance = theBalance.Trim();
				Double retBalance = 0;
				try
				{
					retBalance = Convert.ToDouble(theBalance);
				}
				catch(Exception)
				{
					retBalance = -1;
				}
				return retBalance;
			}
		}

		public string GetDeliveryStatus(string msg_id)
		{
			// This provider offers no delivery status, so callers must expect
			// NotSupportedException.
			throw new NotSupportedException();
		}

		// Helpers
		private int GetResultCode(string res)
		{
			// Reply starts with a reult code
			string theResStr = cString.StrGetBetween(res, "#", "#");
			// The code is whatever cString.StrGetBetween returns between "#" markers; if that text
			// is not an integer, -1 is returned, which GetResultText reports as unknown.
			try
			{
				int theRes = int.Parse(theResStr);
				return theRes;
			}
			catch (Exception)
			{
				return -1;
			}
		}
		/// <summary>
		/// Maps a service code to "#code: text", e.g. 204 gives "#204: Insufficient credits"; any
		/// code not listed, including -1, falls through to "Unknown result code: " plus the number.
		/// </summary>
		private string GetResultText(int code)
		{
			switch (code)
			{
				case 0:		return "#" + code + ": Authentication succeeded";
				case 1:		return "#" + code + ": Transaction OK";
				case 2:		return "#" + code + ": Transaction failure reason unknown";
				case 3:		return "#" + code + ": Transaction returns no result";
				case 4:		return "#" + code + ": Transaction returns too many results";
				case 5:		return "#" + code + ": Amount of transactions per second exceeded";
				case 6: 	return "#" + code + ": Method in maintenance";
				case 200:	return "#" + code + ": Account not found";
				case 201:	return "#" + code + ": User not authorised";
				case 202:	return "#" + code + ": IP address not found";
				case 203:	return "#" + code + ": Account suspended";
				case 204:	return "#" + code + ": Insufficient credits";
				case 205:	return "#" + code + ": Credits threshold reached";
				case 301:	return "#" + code + ": External login missing";
				case 302:	return "#" + code + ": Password missing";
				case 303:	return "#" + code + ": Client billing reference missing";
				case 304:	return "#" + code + ": Client message reference missing";
				case 305:	return "#" + code + ": Originator missing";
				case 306:	return "#" + code + ": Destination missing";
				case 307:	return "#" + code + ": Body missing";
				case 308:	return "#" + code + ": Reply data missing";
				case 309:	return "#" + code + ": Inbound service number missing";
				case 310:	return "#" + code + ": Premium inbound service shortcode missing";
				case 311:	return "#" + code + ": Validity is missing";
				case 312:	return "#" + code + ": ID(s) missing";
				case 313:	return "#" + code + ": Character set missing";
				case 314:	return "#" + code + ": Reply method missing";
				case 315:	return "#" + code + ": RBID missing";
				case 316:	return "#" + code + ": Reseller code missing";
				case 317:	return "#" + code + ": Organisation missing";
				case 318:	return "#" + code + ": Country id missing";
				case 319:	return "#" + code + ": First name missing";
				case 320:	return "#" + code + ": Last name missing";
				case 321:	return "#" + code + ": Email missing";
				case 322:	return "#" + code + ": New password missing";
				case 323:	return "#" + code + ": Primary application missing";
				case 324:	return "#" + code + ": External login to update missing";
				case 325:	return "#" + code + ": User type missing";
				case 326:	return "#" + code + ": User missing";
				case 327:	return "#" + code + ": Contact missing";
				case 328:	return "#" + code + ": Address1, Town or Postcode missing";
				case 329:	return "#" + code + ": Mobile phone number missing";
				case 330:	return "#" + code + ": Client billing reference too long";
				case 331:	return "#" + code + ": Client message reference too long";
				case 332:	return "#" + code + ": Originator too long";
				case 333:	return "#" + code + ": Too many destinations";
				case 334:	return "#" + code + ": Body too long";
				case 335:	return "#" + code + ": Inbound service number too long";
				case 336:	return "#" + code + ": Inbound service keyword too long";
				case 337:	return "#" + code + ": Reseller code too long";
				case 338:	return "#" + code + ": Organisation too long";
				case 339:	return "#" + code + ": First name too long";
				case 340:	return "#" + code + ": Last name too long";
				case 341:	return "#" + code + ": Email too long";
				case 342:	return "#" + code + ": Password too long";
				case 343:	return "#" + code + ": New password too long";
				case 344:	return "#" + code + ": Address1 too long";
				case 345:	return "#" + code + ": Town too long";
				case 346:	return "#" + code + ": Postcode too long";
				case 360:	return "#" + code + ": Originator in wrong format";
				case 361:	return "#" + code + ": Destination in wrong format";
				case 362:	return "#" + code + ": Validity out of range";
				case 363:	return "#" + code + ": Character set not found";
				case 364:	return "#" + code + ": Reply method not found";
				case 365:	return "#" + code + ": Method not found";
				case 366:	return "#" + code + ": Return CSV String not found";
				case 367:	return "#" + code + ": Country id not found";
				case 368:	return "#" + code + ": Reseller code not found";
				case 369:	return "#" + code + ": Primary application not found";
				case 370:	return "#" + code + ": Character set doesn't match body";
				case 371:	return "#" + code + ": Email address already in use";
				case 372:	return "#" + code + ": Email in wrong format";
				case 373:	return "#" + code + ": External login to use doesn't belong to reseller";
				case 374:	return "#" + code + ": There must be at least one owner per account";
				case 375:	return "#" + code + ": The mobile phone number could not be formatted";
				case 376:	return "#" + code + ": The land line phone number could not be formatted";
				case 377:	return "#" + code + ": The password must be different to existing one";
				case 380:	return "#" + code + ": Receive news not found";
				case 381:	return "#" + code + ": Receive billing email not found";
				case 382:	return "#" + code + ": Receive alert email not found";
				case 383:	return "#" + code + ": Receive alert sms not found";
				case 384:	return "#" + code + ": User type not found";
				case 399:	return "#" + code + ": Unknown error in processing the parameters";
				case 900:	return "#" + code + ": White label credits threshold reached";
				case 901:	return "#" + code + ": Account suspended";
			}
			return "Unknown result code: " + code;
		}
	}
}
