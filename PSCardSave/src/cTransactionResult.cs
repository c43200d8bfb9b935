/*
 * Holds the outcome of one card transaction as a set of mutable properties, which the constructor
 * resets to placeholder defaults through Clear. Error details live in a private list;
 * SetErrorDetails replaces its contents and ErrorDetails reads it back as an array. ToShortString
 * turns the status code, and for code 5 the message text, into a short summary. ToString uses
 * reflection over the public properties to build a report of several lines.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

using ThePaymentGateway.Common;

namespace PSCardSave
{
    public class cTransactionResult
    {
        //members
        public int StatusCode { get; set; }
        public String Message { get; set; }
        /// <summary>
        /// Returns a new array on each call, so changing that array does not change the stored
        /// list.
        /// </summary>
        public String[] ErrorDetails { get { return m_errorDetails.ToArray(); } }
        /// <summary>
        /// Replaces rather than appends: the list is emptied first, then each entry of lst is
        /// copied in index order, so an empty lst leaves no details.
        /// </summary>
        public void SetErrorDetails(StringList lst) 
        {
            m_errorDetails.Clear();
            for (int l = 0; l < lst.Count; l++)
                m_errorDetails.Add(lst[l]);
        }
        public String AuthCode { get; set; }
        public decimal AmountReceived { get; set; }
        public String CrossRef { get; set; }
        public eCardType CardType { get; set; }
        public String CardIssuer { get; set; }
        public eCardDataStatus CardIssueNumStatus { get; set; }
        public eCardDataStatus CardStartDateStatus { get; set; }
        public bool CardLuhnCheckRequired { get; set; }
        public eCheckResult CV2CheckResult { get; set; }
        public eCheckResult PostcodeCheckResult { get; set; }

        /// <summary>
        /// Initialized where it is declared, so it already exists when the constructor calls Clear.
        /// </summary>
        private List<String> m_errorDetails = new List<String>();

        //constructor
        public cTransactionResult()
        {
            // Sets StatusCode to -1 and every other member to empty, zero or Unknown, so a new
            // result never reads as success, which is code 0.
            Clear();
        }

        //clear all result members
        public void Clear()
        {
            //statuscode and message
            StatusCode = -1;
            Message = "";
            m_errorDetails.Clear();

            //basic transaction result members
            AuthCode = "";
            AmountReceived = 0;
            CrossRef = "";
            CardType = eCardType.Unknown;
            CardIssuer = "";
            CardIssueNumStatus = eCardDataStatus.Unknown;
            CardStartDateStatus = eCardDataStatus.Unknown;
            CardLuhnCheckRequired = false;

            //AVS/CV2 member
            CV2CheckResult = eCheckResult.Unknown;
            PostcodeCheckResult = eCheckResult.Unknown;
        }        

        //status string
        public String ToShortString()
        {
            //if success return success message now
            if (StatusCode == 0)
                return "Transaction Successful";

            // Any code other than 0, 4, 5 and 30 falls through to the general failure text.
            switch(StatusCode)
            {
                case 4: //referral message always for status code 4
                    return "Card Referred";
                case 5: //message maybe or may not be for status code 5
                    // The message is upper-cased before matching, so both "avs" and "AVS" match;
                    // AVS is tested before CV2, so a message naming both reports the address
                    // decline.
                    if (Message.ToUpper().Contains("AVS"))
			            return "Declined on Address";
                    if (Message.ToUpper().Contains("CV2"))
                        return "Declined on CV2";
			        // A code 5 message that names neither check leaves the switch and gets the
			        // general failure text.
			        break;
                case 30:
                    return "Invalid Card Details";
            }

            //return general failed message
            return "Transaction Failed";
        }

        //string representation
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(StatusCode == 0 ? "Transaction SUCCESSFUL" : "Transaction FAILED (code " + StatusCode.ToString() + ")");

            //iterate through all public properties
            PropertyInfo[] pinfos = GetType().GetProperties();
            // ErrorDetails is skipped here and listed at the end instead, and StatusCode is left
            // out because the header line already shows it.
            foreach (PropertyInfo pinfo in pinfos)
            {
                //ignore error detail and status code fields
                if (pinfo.Name == "ErrorDetails" || pinfo.Name == "StatusCode") continue;

                //get property name and value
                String name = pinfo.Name;
                Object val = pinfo.GetValue(this, null);
                // A null value prints as empty text; for AmountReceived a point goes before the
                // last two characters, so 1250 prints as 12.50, while text of two characters or
                // fewer, such as 0, stays unchanged.
                String str = val == null ? "" : val.ToString();

                //special case for amount, show decimal point
                if (name == "AmountReceived" && str.Length > 2)
                    str = str.Insert(str.Length - 2, ".");

                //append name value
                sb.AppendLine(name + " : " + str);
            }

            //if error exist then append
            if (m_errorDetails.Count > 0)
            {
                // Printed only when details exist, one per line under this heading.
                sb.AppendLine("Error Details :-");
                foreach (String err in m_errorDetails)
                    sb.AppendLine(err);
            }

            return sb.ToString();
        }
    }
}
