using System;
using System.Collections.Generic;




#region *** HC-WS Web Service

namespace ZalvaDor
{
    /// Class to connect to the 'HealthCode XML Web Service'
    public class cHCWebService
    {
        public int LastResult { get { return m_lastResult; } }
        /// <summary>
        /// Text is given verbatim per service result code, with the code appended in brackets.
        /// </summary>
        public string LastResultAsString
        {
            get
            {
                #region *** Return Verbatim ***
                switch (m_lastResult)
                {
                    case 0: return "Processed [0]";
                    case 1: return "Accepted for processing [1]";
                    case -1: return "Invalid Service [-1]";
                    case -2: return "Invalid Site ID [-2]";
                    case -3: return "Invalid Username/Site ID [-3]";
                    case -4: return "Invalid Username/Password [-4]";
                    case -5: return "Access Denied [-5]";
                    case -6: return "Service Unavailable [-6]";
                    case -7: return "Invalid Request Format/Processing Error [-7]";
                    default:
                        return "Unspecified Error Result [" + m_lastResult.ToString() + "]";
                }
                #endregion
            }
        }
        public string LastXMLResult { get { return m_lastXMLResult; } }
        public List<string> LastErrors { get { return m_lastErrors; } }
        /// <summary>
        /// -100 means no result yet, or a result that could not be read; it is also ToInt's failure
        /// value.
        /// </summary>
        private int m_lastResult = -100;
        private string m_lastXMLResult = "";
        private List<string> m_lastErrors = new List<string>();

        #region *** web services 'submitBill'/'listInsurers'/'billStatus' call wrappers ***

        /// <summary>
        /// Calls HealthCode's 'submitBill' webservice with passed HCWSRequest XML.
        /// The result XML is available in 'LastXMLResult'.
        /// </summary>
        /// <param name="XML">Full HCWS Request as XML</param>
        /// <returns>True if the call succeeded without errors (in case of errors look at 'LastErrors')</returns>
        public bool SubmitBill(string XML)
        {
            // State is reset first, so LastResult, LastXMLResult and LastErrors always describe
            // only this call.
            m_lastResult = -100;
            m_lastXMLResult = "";
            m_lastErrors.Clear();

            try
            {
                // A fresh proxy is created per call and disposed on exit, including on the
                // exception path.
                using (uk.co.healthcode.HCWebServices service = new uk.co.healthcode.HCWebServices())
                {
                    m_lastXMLResult = service.submitBill(XML);
                    ParseXMLResult();

                    // Success needs both a non-negative result code and no ErrorCode entries in
                    // the payload; codes 0 and 1 both count.
                    return this.LastResult >= 0 && m_lastErrors.Count == 0;
                }
            }
            catch (Exception e)
            {
                // Transport and SOAP failures land here with LastResult still -100. If the service
                // replied but parsing threw, LastXMLResult keeps the reply.
                m_lastErrors.Add(e.GetType().Name + ": " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Calls HealthCode's 'listInsurers' webservice with passed HCWSRequest XML.
        /// The result XML is available in 'LastXMLResult'.
        /// </summary>
        /// <param name="XML">Full HCWS Request as XML</param>
        /// <returns>True if the call succeeded without errors (in case of errors look at 'LastErrors')</returns>
        public bool ListInsurers(string XML)
        {
            m_lastResult = -100;
            m_lastXMLResult = "";
            m_lastErrors.Clear();

            try
            {
                using (uk.co.healthcode.HCWebServices service = new uk.co.healthcode.HCWebServices())
                {
                    m_lastXMLResult = service.listInsurers(XML);
                    ParseXMLResult();

                    return this.LastResult >= 0 && m_lastErrors.Count == 0;
                }
            }
            catch (Exception e)
            {
                m_lastErrors.Add(e.GetType().Name + ": " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Calls HealthCode's 'billStatus' webservice with passed HCWSRequest XML.
        /// The result XML is available in 'LastXMLResult'.
        /// </summary>
        /// <param name="XML">Full HCWS Request as XML</param>
        /// <returns>True if the call succeeded without errors (in case of errors look at 'LastErrors')</returns>
        public bool BillStatus(string XML)
        {
            m_lastResult = -100;
            m_lastXMLResult = "";
            m_lastErrors.Clear();

            try
            {
                using (uk.co.healthcode.HCWebServices service = new uk.co.healthcode.HCWebServices())
                {
                    m_lastXMLResult = service.billStatus(XML);
                    ParseXMLResult();

                    return this.LastResult >= 0 && m_lastErrors.Count == 0;
                }
            }
            catch (Exception e)
            {
                m_lastErrors.Add(e.GetType().Name + ": " + e.Message);
                return false;
            }
        }
        #endregion

        private void ParseXMLResult()
        {
            // Tags are matched case-insensitively by text search, not by XML parsing. A missing or
            // non-numeric <result> gives -100, which counts as failure.
            m_lastResult = ToInt(StrGetBetween(m_lastXMLResult, "<result>", "</result>"));
            string payLoad = StrGetBetween(m_lastXMLResult, "<payload>", "</payload>");

            string ErrorCode = "";
            string ErrorMessage = "";

            // Only the first ErrorCode/ErrorMessage pair is read here; the loop consumes the
            // payload pair by pair.
            ErrorCode = StrGetBetween(payLoad, "<ErrorCode>", "</ErrorCode>");
            ErrorMessage = StrGetBetween(payLoad, "<ErrorMessage>", "</ErrorMessage>");
            while (ErrorCode != "")
            {
                // Line breaks are flattened so each error stays one line.
                LastErrors.Add(ErrorCode + ": " + ErrorMessage.Replace('\r', ' ').Replace('\n', ' '));

                // 15 is the length of "</ErrorMessage>". If that tag is absent, IndexOf returns -1
                // and len becomes 14, which still removes characters, so the loop keeps advancing
                // through the payload.
                int len = payLoad.IndexOf("</ErrorMessage>", StringComparison.CurrentCultureIgnoreCase) + 15;
                if (len > 0)
                    payLoad = payLoad.Remove(0, len);

                // An ErrorCode without its closing tag returns the rest of the payload, so it is
                // never empty and the loop does not stop on that basis.
                ErrorCode = StrGetBetween(payLoad, "<ErrorCode>", "</ErrorCode>");
                ErrorMessage = StrGetBetween(payLoad, "<ErrorMessage>", "</ErrorMessage>");
            }
        }

        #region *** HELPERS

        /// <summary>
        /// Returns a string preceeding the passed string array.
        /// </summary>
        /// <param name="Src">Source String</param>
        /// <param name="Fin">Char Array</param>
        /// <returns>String preceeding the the passed string array</returns>
        private static string StrGetBetween(string Src, int StIdx, char[] Fin)
        {
            // The scan stops before the first character that is in Fin; if none is found, it
            // returns the rest of Src.
            if (StIdx < 0) return "";

            int FinIdx = StIdx;
            bool bFoundFin = false;
            while (FinIdx < Src.Length && !bFoundFin)
            {
                foreach (char c in Fin)
                    if (Src[FinIdx] == c)
                    {
                        // Stepping back cancels the increment below, so FinIdx ends on the
                        // terminator, which is excluded.
                        FinIdx--;
                        bFoundFin = true;
                        break;
                    }

                FinIdx++;
            }

            return Src.Substring(StIdx, FinIdx - StIdx);
        }

        /// <summary>
        /// Returns a string located between the passed strings
        /// </summary>
        /// <param name="Src">Source String</param>
        /// <param name="St">String Before</param>
        /// <param name="Fin">String After</param>
        /// <returns>String located between the passed strings</returns>
        private static string StrGetBetween(string Src, string St, char[] Fin)
        {
            // StIdx is moved past St, so the result starts right after the match.
            int StIdx = Src.IndexOf(St, StringComparison.CurrentCultureIgnoreCase);
            if (StIdx == -1)
                return "";
            else
                StIdx += St.Length;

            return StrGetBetween(Src, StIdx, Fin);
        }

        /// <summary>
        /// Returns a string located between the passed strings
        /// </summary>
        /// <param name="Src">Source String</param>
        /// <param name="St">String Before</param>
        /// <param name="Fin">String After</param>
        /// <returns>String located between the passed strings</returns>
        private static string StrGetBetween(string Src, string St, string Fin)
        {
            int StIdx = Src.IndexOf(St, StringComparison.CurrentCultureIgnoreCase);
            if (StIdx == -1) return "";
            StIdx += St.Length;

            int FinIdx = Src.IndexOf(Fin, StIdx, StringComparison.CurrentCultureIgnoreCase);
            // A missing end marker returns everything after the start marker rather than an empty
            // string.
            if (FinIdx == -1)
                return Src.Substring(StIdx, Src.Length - StIdx);

            return Src.Substring(StIdx, FinIdx - StIdx);

        }

        /// <summary>
        /// Same as Sorce.SubString(StIdx, FinIdx-StIdx), but does not throw an exception
        /// </summary>
        /// <param name="Src">Source String</param>
        /// <param name="St">String Before</param>
        /// <param name="Fin">String After</param>
        /// <returns>Appropriate SubString or String.Empty if StIdx>FinIdx</returns>
        private static string StrGetBetween(string Src, string St, int FinIdx)
        {
            int StIdx = Src.IndexOf(St, StringComparison.CurrentCultureIgnoreCase);
            if (StIdx == -1) return "";
            StIdx += St.Length;

            // Returns empty when the end index is at or before the content start, instead of
            // throwing.
            if (StIdx >= FinIdx) return "";

            return Src.Substring(StIdx, FinIdx - StIdx);
        }

        private static int ToInt(object obj)
        {
            // DBNull is treated like null, so both give -100.
            if (obj == null || obj is DBNull)
                return -100;

            try
            {
                // Convert.ToInt32 on a string uses the current culture. Overflow and format errors
                // both fall back to -100.
                return Convert.ToInt32(obj);
            }
            catch (Exception)
            {
                return -100;
            }
        }
        #endregion
    }
}
#endregion
