/*
 * Holds the fields of one service item and turns them into a ServiceItem XML fragment by plain
 * string concatenation. Text values go through SecurityElement.Escape, while dates, the event
 * setting, VAT indicators and booleans are formatted by cUtils helpers. GenerateXML writes a fixed
 * run of elements in a set order, then adds up to three optional Procedure blocks. CopyTo copies
 * every public property onto another instance by reflection.
 */
using System;
using System.Reflection;
using System.Security;

namespace ZalvaDor
{
  [Serializable]
  public class cServiceItemXML
  {
    public cServiceItemXML()
    {
      // These defaults mean IdScope and Setting have values even when the caller never sets them.
      SI_CUIDScopeAttr = eCuidScopeAttr.Claim;
      SI_Setting = eEventSetting.ConsultingRoom;
    }

    [HiddenProp]
    [ReqProp]
    public int? SI_CUID { set; get; }

    [HiddenProp]
    public eCuidScopeAttr? SI_CUIDScopeAttr { set; get; }

    public string SI_IndStdCode { set; get; }

    public string SI_IndStdCodeSchemeAttr { set; get; }

    public string SI_ServiceCode { set; get; }

    [ReqProp]
    public DateTime? SI_FDOS { set; get; }

    [ReqProp]
    public DateTime? SI_LDOS { set; get; }

    [ReqProp]
    public string SI_ProviderNo { set; get; }

    public string SI_ProviderNoSchemeAttr { set; get; }

    [ReqProp]
    public eEventSetting? SI_Setting { set; get; }

    [ROProp]
    [ReqProp]
    public int? SI_Units { set; get; }

    public string SI_Description { set; get; }

    [ROProp]
    [ReqProp]
    public decimal? SI_NetTotal { set; get; }

    [ROProp]
    public decimal? SI_GrossTotal { set; get; }

    [ROProp]
    public decimal? SI_DiscTotal { set; get; }
    
    [ROProp]
    public decimal? SI_VATTotal { set; get; }
    
    [ROProp]
    public eVATIndicator? SI_VATIndicator { set; get; }
    
    [ROProp]
    public decimal? SI_VATRate { set; get; }

    public string SI_ProcCode1 { set; get; }
    public string SI_ProcCodeScheme1 { set; get; }
    public bool? SI_ProcCodePrimary1 { set; get; }
    public DateTime? SI_ProcDate1 { set; get; }

    public string SI_ProcCode2 { set; get; }
    public string SI_ProcCodeScheme2 { set; get; }
    public bool? SI_ProcCodePrimary2 { set; get; }
    public DateTime? SI_ProcDate2 { set; get; }

    public string SI_ProcCode3 { set; get; }
    public string SI_ProcCodeScheme3 { set; get; }
    public bool? SI_ProcCodePrimary3 { set; get; }
    public DateTime? SI_ProcDate3 { set; get; }

    public string GenerateXML()
    {
      // Cuid, ProviderNo, Units, Setting and NetTotal are always written. A null nullable joins as
      // an empty string, so an unset SI_Units gives "<Units></Units>" and a null scope gives
      // IdScope=''. ServiceCode and IndStdCode are skipped when null or empty, but Description is
      // skipped only when null. Decimals are turned into text with ToString, so the current
      // culture decides the decimal separator.
      string ret = "<ServiceItem><Cuid IdScope='" + SI_CUIDScopeAttr.ToString() + "'>" + SI_CUID + "</Cuid>" +
                    ((SI_ServiceCode != null) && (SI_ServiceCode != "") ? "<ServiceCode>" + SecurityElement.Escape(SI_ServiceCode) + "</ServiceCode>" : "") +
                    ((SI_IndStdCode != null) && (SI_IndStdCode != "") ? "<IndStdCode" + ((SI_IndStdCodeSchemeAttr != null) ? " Scheme='" + SecurityElement.Escape(SI_IndStdCodeSchemeAttr) + "'" : "") + ">" + SecurityElement.Escape(SI_IndStdCode) + "</IndStdCode>" : "") +
                    (SI_FDOS.HasValue ? "<FDOS>" + cUtils.ConvertDTToXML(SI_FDOS, false, false) + "</FDOS>" : "") +
                    (SI_LDOS.HasValue ? "<LDOS>" + cUtils.ConvertDTToXML(SI_LDOS, false, false) + "</LDOS>" : "") +
                    "<ProviderNo" + ((SI_ProviderNoSchemeAttr != null) ? " Scheme='" + SecurityElement.Escape(SI_ProviderNoSchemeAttr) + "'" : "") + ">" + SecurityElement.Escape(SI_ProviderNo) + "</ProviderNo>" +
                    "<Units>" + SI_Units + "</Units>" +
                    "<Setting>" + cUtils.ConvertEventSettingToXML(SI_Setting) + "</Setting>" +
                    "<NetTotal>" + SI_NetTotal + "</NetTotal>" +
                    ((SI_Description != null) ? "<Description>" + SecurityElement.Escape(SI_Description) + "</Description>" : "") +
                    (SI_GrossTotal.HasValue ? "<GrossTotal>" + SI_GrossTotal + "</GrossTotal>" : "") +
                    (SI_DiscTotal.HasValue ? "<DiscountTotal>" + SI_DiscTotal + "</DiscountTotal>" : "") +
                    (SI_VATTotal.HasValue ? "<VATtotal>" + SI_VATTotal + "</VATtotal>" : "") +
                    (SI_VATIndicator.HasValue ? "<VATindicator>" + cUtils.ConvertVATIndicatorToXML((eVATIndicator)SI_VATIndicator) + "</VATindicator>" : "") +
                    (SI_VATRate.HasValue ? "<VATrate>" + SI_VATRate + "</VATrate>" : "");

      // A procedure block is added only when its code is not null, so an empty string still writes
      // an empty ProcCode. ProcDate calls ConvertDTToXML with its first flag true, while FDOS and
      // LDOS pass false.
      if (SI_ProcCode1 != null)
      {
        ret = ret + "<Procedure><ProcCode" + ((SI_ProcCodeScheme1 != null) ? " Scheme='" + SecurityElement.Escape(SI_ProcCodeScheme1) + "' " : "") +
                      ((SI_ProcCodePrimary1.HasValue) ? " Primary='" + cUtils.ConvertBoolToXML(SI_ProcCodePrimary1) + "'" : "") + ">" +
                      SecurityElement.Escape(SI_ProcCode1) + "</ProcCode>" + 
                      (SI_ProcDate1.HasValue ? "<ProcDate>" + cUtils.ConvertDTToXML(SI_ProcDate1, true, false) + "</ProcDate>" : "") + 
                      "</Procedure>";
      }
      // Each slot is checked on its own, so slot 2 is written even when slot 1 is null. Blocks
      // keep their slot order.
      if (SI_ProcCode2 != null)
      {
        ret = ret + "<Procedure><ProcCode" + ((SI_ProcCodeScheme2 != null) ? " Scheme='" + SecurityElement.Escape(SI_ProcCodeScheme2) + "' " : "") +
                      ((SI_ProcCodePrimary2.HasValue) ? " Primary='" + cUtils.ConvertBoolToXML(SI_ProcCodePrimary2) + "'" : "") + ">" +
                      SecurityElement.Escape(SI_ProcCode2) + "</ProcCode>" +
                      (SI_ProcDate2.HasValue ? "<ProcDate>" + cUtils.ConvertDTToXML(SI_ProcDate2, true, false) + "</ProcDate>" : "") +
                      "</Procedure>";
      }
      // Same pattern as the first two slots, which caps the output at three Procedure elements.
      if (SI_ProcCode3 != null)
      {
        ret = ret + "<Procedure><ProcCode" + ((SI_ProcCodeScheme3 != null) ? " Scheme='" + SecurityElement.Escape(SI_ProcCodeScheme3) + "' " : "") +
                      ((SI_ProcCodePrimary3.HasValue) ? " Primary='" + cUtils.ConvertBoolToXML(SI_ProcCodePrimary3) + "'" : "") + ">" +
                      SecurityElement.Escape(SI_ProcCode3) + "</ProcCode>" +
                      (SI_ProcDate3.HasValue ? "<ProcDate>" + cUtils.ConvertDTToXML(SI_ProcDate3, true, false) + "</ProcDate>" : "") +
                      "</Procedure>";
      }

      // The closing tag comes after the procedures, so every Procedure is nested inside
      // ServiceItem.
      ret = ret + "</ServiceItem>";

      return ret;
    }

    /// <summary>
    /// Each property is looked up by name on the destination's runtime type. The destination must
    /// therefore have every property of the source's runtime type. A null aDestObj throws before
    /// anything is copied. Values are assigned as they are, including ROProp and HiddenProp
    /// properties. Strings are shared by reference, and nullable values are copied as values.
    /// </summary>
    public void CopyTo(cServiceItemXML aDestObj)
    {
      foreach (PropertyInfo curProp in this.GetType().GetProperties())
      {
        PropertyInfo destProp = aDestObj.GetType().GetProperty(curProp.Name);
        destProp.SetValue(aDestObj, curProp.GetValue(this, null), null);
      }
    }
  }
}
