/*
 * Builds the XML request envelope sent to the HealthCode web service, and converts domain values
 * into the short codes that request XML uses. cHCRequest joins its fields, XML-escaped, around a
 * payload fragment that the caller supplies. It then hands the string to cUtils.BeautifyXML, which
 * parses it and returns it indented without an XML declaration. Every cUtils converter except
 * ConvertBoolToXML returns an empty string for null or unmapped input. cXMLHelper<T> separately
 * turns any class with a parameterless constructor into XML text with XmlSerializer, and turns
 * that text back into an object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Security;

namespace ZalvaDor
{
#warning XmlSerializer does NOT output node sequnce as appears in source code unless each node has an xmlElement attribute defined. This is known Microsoft issue.

#region *** CUSTOM ATTRIBUTES *** (https://msdn.microsoft.com/en-us/library/z0w1kczw.aspx)
/// <summary>
/// Marker attribute with no members, restricted by AttributeUsage to properties; it carries no data
/// of its own.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class ReqProp : System.Attribute
{}
[AttributeUsage(AttributeTargets.Property)]
public class HiddenProp : System.Attribute
{}
[AttributeUsage(AttributeTargets.Property)]
public class ROProp : System.Attribute
{}
#endregion

#region *** XML SERIALIZABLE CLASSES


#region *** Envelope XML Serializable Classes

/// <summary>
/// Request envelope header whose ReqProp-marked properties are the values GenerateHCWSRequest
/// writes; nothing checks them there, so a null string property becomes an empty element.
/// </summary>
[Serializable]
public class cHCRequest
{
    // Leave service version in the event of an Unsupported Service returned
    [ReqProp]
    public eServiceName ServiceName { get; set; }
    public int? ServiceVersion { get; set; }

    [ReqProp]
    public DateTime RequestDate { get; set; }

    [ReqProp]
    public string SiteID { get; set; }

    [ReqProp]
    public string UserName { get; set; }

    [ReqProp]
    public string Password { get; set; }

    [ReqProp]
    public string RequestorTransId { get; set; }

    /// <summary>
    /// GenerateHCWSRequest never reads SubmitClaimPayload; the payload enters only through its
    /// PayloadXML argument, which is inserted unescaped.
    /// </summary>
    public cSubmitClaimPayloadXML SubmitClaimPayload { get; set; }

    public cHCRequest()
    { }

    /// <summary>
    /// Builds the HCWS request XML from this instance and the passed payload and returns it formatted
    /// </summary>
    public string GenerateHCWSRequest(string PayloadXML = "")
    {
        // ServiceVersion is placed raw inside the ServiceName start tag, so a null version gives
        // "<ServiceName >" and a value such as 2 gives "<ServiceName 2>", which LoadXml in
        // BeautifyXML rejects. Field values are escaped, so an '&' or '<' in the password
        // or any other field stays plain text.
        string s = @"<HCWSRequest><ServiceName " + ServiceVersion + ">" + ServiceName + "</ServiceName>" +
                        "<RequestDate>" + cUtils.ConvertDTToXML(RequestDate) + "</RequestDate>" +
                        "<SiteId>" + SecurityElement.Escape(SiteID) + "</SiteId>" +
                        "<UserName>" + SecurityElement.Escape(UserName) + "</UserName>" +
                        "<Password>" + SecurityElement.Escape(Password) + "</Password>" +
                        "<RequestorTransId>" + SecurityElement.Escape(RequestorTransId) + "</RequestorTransId>" +
                        "<PayLoad>" + PayloadXML + "</PayLoad>" +
                        "</HCWSRequest>";

        // BeautifyXML parses the built string, so a malformed PayloadXML fragment surfaces here as
        // an XmlException thrown by LoadXml.
        return cUtils.BeautifyXML(s);
    }
}
#endregion

/// <summary>
/// Various Conversion Functions
/// </summary>
public static class cUtils
{
    /// <summary>
    /// Formats as yyyyMMdd, optionally followed by HHmm and then ss, giving 8, 12 or 14 digits when
    /// both flags are used together; a null date gives an empty string.
    /// </summary>
    public static string ConvertDTToXML(DateTime? dt, bool IncludeTime = false, bool IncludeSeconds = false)
    {
        if (!dt.HasValue) return "";

        string fmt = "yyyyMMdd" + (IncludeTime ? "HHmm" : "") + (IncludeSeconds ? "ss" : "");

        return dt.Value.ToString(fmt);
    }

    /// <summary>
    /// Maps each event setting to its one-letter code; null and any value outside the seven cases
    /// fall through to the empty string below.
    /// </summary>
    public static string ConvertEventSettingToXML(eEventSetting? Setting)
    {
        if (!Setting.HasValue) return "";

        switch (Setting.Value)
        {
            case eEventSetting.Daycase: return "D";
            case eEventSetting.InPatient: return "I";
            case eEventSetting.OutPatient: return "O";
            case eEventSetting.NursingHome: return "N";
            case eEventSetting.ConsultingRoom: return "V";
            case eEventSetting.Home: return "H";
            case eEventSetting.Other: return "X";
        }

        return "";
    }

    /// <summary>
    /// Like the destination, VAT and procedure converters, each named member maps to a fixed code,
    /// and any other value, such as a cast integer, returns an empty string.
    /// </summary>
    public static string ConvertSourceToXML(eClaimSource sourceType)
    {
        switch (sourceType)
        {
            case eClaimSource.Consultant: return "C";
            case eClaimSource.Hospital: return "H";
            case eClaimSource.ScreeningCentre: return "S";
            default:
                return "";
        }
    }

    public static string ConvertDestinationToXML(eClaimDestinations Dest)
    {
        switch (Dest)
        {
            case eClaimDestinations.NoThirdParty: return "X";
            case eClaimDestinations.OnlyHellenic: return "N";
            case eClaimDestinations.OnlyPayorInsurer: return "E";
            case eClaimDestinations.PayorInsurerAndHellenic: return "B";
            default:
                return "";
        }
    }

    /// <summary>
    /// Three-state mapping: null gives U, false gives N and true gives Y.
    /// </summary>
    public static string ConvertBoolToXML(bool? b)
    {
        if (!b.HasValue)
            return "U";
        else if (b.Value == false)
            return "N";

        return "Y";
    }

    public static string ConvertVATIndicatorToXML(eVATIndicator vi)
    {
        switch (vi)
        {
            case eVATIndicator.Exempt: return "E";
            case eVATIndicator.StandardRate: return "N";
            case eVATIndicator.ZeroRated: return "Z";
            default:
                return "";
        }
    }

    public static string ConvertProcedureCodeToXML(eAdmitProcedureCode proc_code)
    {
        switch (proc_code)
        {
            case eAdmitProcedureCode.CCSD: return "CCSD";
            // An enum member name cannot start with a digit, so the code 9BUPP is spelled
            // NineBUPP.
            case eAdmitProcedureCode.NineBUPP: return "9BUPP";
            default:
                return "";
        }
    }

    /// <summary>
    /// Goes through GetInsurerFromString first, so lower-case codes work, while an unrecognised
    /// code becomes Invalid and then the empty default description.
    /// </summary>
    public static string GetInsurerDesc(string InsurerCode)
    {
        return GetInsurerDesc(GetInsurerFromString(InsurerCode));
    }

    public static string GetInsurerDesc(eInsurer Insurer)
    {
        switch (Insurer)
        {
            case eInsurer.BUP: return "BUPA";
            case eInsurer.BUI: return "BUPA International";
            case eInsurer.NUH: return "Aviva";
            case eInsurer.PPP: return "AXA PPP";
            case eInsurer.EFS: return "Exeter Family Friendly";
            case eInsurer.CIG: return "Cigna";
            case eInsurer.BCW: return "Simply Health";
            case eInsurer.PRU: return "PruHealth";
            case eInsurer.HHS: return "Helix Healthcare";
            case eInsurer.WPA: return "Western Provident Association";
            case eInsurer.AWC: return "Allianz Worldwide Care";

            default:
                return "";
        }
    }

    /// <summary>
    /// Upper-cases the code and parses it as a member name, and a failed parse is caught and
    /// returns Invalid. Enum.Parse also accepts a numeric string, which yields that underlying
    /// value even if no member has it.
    /// </summary>
    public static eInsurer GetInsurerFromString(string InsurerCode)
    {
        eInsurer ins = eInsurer.Invalid;

        InsurerCode = InsurerCode.ToUpper();

        try
        {
            ins = (eInsurer)Enum.Parse(typeof(eInsurer), InsurerCode);
        }
        catch (Exception)
        {
            return ins;
        }

        return ins;
    }

    /// <summary>
    /// Re-indents an XML fragment with two-space indentation and CRLF line breaks and returns it
    /// without an XML declaration.
    /// </summary>
    public static string BeautifyXML(string xml)
    {
        // Version must be present - other wise an "invalid xml format" error will follow
        xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + xml.Trim();

        XmlDocument document = new XmlDocument();
        // Don't resolve url
        document.XmlResolver = null;
        // LoadXml is not guarded, so invalid XML throws straight to the caller.
        document.LoadXml(xml);

        StringBuilder sb = new StringBuilder();
        XmlWriterSettings settings = new XmlWriterSettings();
        settings.Encoding = System.Text.Encoding.UTF8;
        settings.ConformanceLevel = ConformanceLevel.Auto;
        settings.Indent = true;
        settings.IndentChars = "  ";
        settings.NewLineChars = "\r\n";
        settings.NewLineHandling = NewLineHandling.Replace;
        using (XmlWriter writer = XmlWriter.Create(sb, settings))
        {
            document.Save(writer);
        }

        string s = sb.ToString();

        // Remove square brackets
        s = s.Replace("\"PMIClaimMsg.dtd\"[]>", "\"PMIClaimMsg.dtd\">");
        // Both casings of a utf-16 declaration are rewritten to UTF-8, so the header matches the
        // exact string whose length is removed next.
        s = s.Replace("\"utf-16\"", "\"UTF-8\"");
        s = s.Replace("\"UTF-16\"", "\"UTF-8\"");

        // Drop header
        s = s.Remove(0, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>".Length);

        // Trim drops the line break the indenting writer leaves after the removed declaration.
        return s.Trim();
    }
}

/// <summary>
/// Generic XmlSerializer round-trip for any reference type with a public parameterless constructor.
/// </summary>
public static class cXMLHelper<T> where T : class, new()
{
    public static T CreateFromString(string Source)
    {
        // Null or empty input yields a default-constructed instance instead of an error, but
        // whitespace-only input still reaches the deserializer.
        if (Source == null || Source == string.Empty)
            return new T();

        StringReader sr = new StringReader(Source);
        XmlReaderSettings readerSettings = new XmlReaderSettings();
        // Ignoring DTDs and clearing the resolver lets a document with a DOCTYPE deserialize
        // without processing or fetching external definitions.
        readerSettings.DtdProcessing = DtdProcessing.Ignore;
        readerSettings.XmlResolver = null;
        XmlSerializer s = new XmlSerializer(typeof(T));
        T ret;
        using (XmlReader reader = XmlReader.Create(sr, readerSettings))
        {
            ret = (T)s.Deserialize(reader);
        }

        return ret;
    }

    public static string GetAsString(T Instance)
    {
        StringBuilder sb = new StringBuilder();
        StringWriter sw = new StringWriter(sb);
        XmlSerializer serializer = new XmlSerializer(typeof(T));

        // Serializing through a StringWriter writes a declaration naming utf-16, the writer's
        // encoding, so the returned text carries that header.
        serializer.Serialize(sw, Instance);

        return sb.ToString();
    }
}
#endregion
}
