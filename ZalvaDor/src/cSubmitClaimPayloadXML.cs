/*
 * Holds one claim message (header, claim, payor, patient, GP, event and invoice data plus a list
 * of service items) and turns it into XML text. GenerateXML concatenates escaped values in a fixed
 * element order and leaves out most optional parts whose fields are null. It then appends each
 * service item's own XML and passes the result to cUtils.BeautifyXML. CheckIsValid builds that XML
 * and checks that it parses, then uses reflection to require a value on every ReqProp property
 * here and in each service item. CopyTo copies every property by reflection and can rebuild the
 * destination's service items as fresh copies.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security;
using System.Xml;

namespace ZalvaDor
{
    /// <summary>
    /// Properties carry marker attributes; of these only ReqProp is read in this class, by
    /// CheckIsValid, to decide which values may not be null.
    /// </summary>
    [Serializable]
    public class cSubmitClaimPayloadXML
    {
        /// <summary>
        /// Sets defaults so a new claim is already a live message to 'Healthcode' from a
        /// consultant, in GBP, with a sender-scoped CUID, sent only to the payor insurer, in a
        /// consulting room, with ICD9 as the scheme of all three diagnoses and the first one
        /// flagged primary. Because EV_Setting gets a value here, its ReqProp check passes unless a
        /// caller sets it back to null.
        /// </summary>
        public cSubmitClaimPayloadXML()
        {
            MsgStatusAttr = eLiveTestAttr.Live;

            MsgRecipient = "Healthcode";

            CL_CurrencyAttr = eCurrency.GBP;
            CL_CUIDScopeAttr = eCuidScopeAttr.Sender;
            CL_DestinationAttr = eClaimDestinations.OnlyPayorInsurer;
            CL_SourceAttr = eClaimSource.Consultant;

            EV_Setting = eEventSetting.ConsultingRoom;

            // Scheme and Primary reach the XML only when the matching diagnosis text is non-null,
            // so these defaults have no effect until a diagnosis is set.
            EV_DiagnosisSchemeAttr1 = eDiagnosisScheme.ICD9;
            EV_DiagnosisPrimary1 = true;
            EV_DiagnosisSchemeAttr2 = eDiagnosisScheme.ICD9;
            EV_DiagnosisSchemeAttr3 = eDiagnosisScheme.ICD9;
        }

        /// <summary>
        /// Written as the enum member's name into the root Status attribute, e.g. Live gives
        /// Status='Live'.
        /// </summary>
        [HiddenProp, ReqProp]
        public eLiveTestAttr MsgStatusAttr { get; set; } // defaults to eLiveTestAttr.Live

        /// <summary>
        /// Must be non-null for CheckIsValid; GenerateXML escapes it, and a null would give an
        /// empty MsgID element.
        /// </summary>
        [ROProp, ReqProp]
        public string MsgID { get; set; }

        /// <summary>
        /// ReqProp on a non-nullable value type such as this DateTime or CL_CUID boxes to a
        /// non-null object, so CheckIsValid never rejects it: a default DateTime or a CUID of 0
        /// passes.
        /// </summary>
        [ReqProp, ROProp]
        public DateTime MsgIssueDate { get; set; }

        [ReqProp, HiddenProp]
        public string MsgSender { get; set; }

        [ReqProp, HiddenProp]
        public string MsgRecipient { get; set; } // defaults to 'Healthcode'

        /// <summary>
        /// Converted through cUtils.ConvertSourceToXML into the Claim Source attribute, which is
        /// always written.
        /// </summary>
        [ReqProp]
        public eClaimSource CL_SourceAttr { get; set; } // defaults to 'eClaimSource.Consultant'
        /// <summary>
        /// A null in any of these nullable claim flags leaves its attribute off the Claim element.
        /// With a value, booleans go through cUtils.ConvertBoolToXML, the currency is written as
        /// its enum name and the destination goes through cUtils.ConvertDestinationToXML.
        /// </summary>
        public bool? CL_PackageDealAttr { get; set; }
        public bool? CL_DoubleInsuranceAttr { get; set; }
        public bool? CL_ThirdPartyAttr { get; set; }
        public eCurrency? CL_CurrencyAttr { get; set; } // defaults to 'eCurrency.GBP';
        public eClaimDestinations? CL_DestinationAttr { get; set; } // defaults to 'eClaimDestinations.OnlyPayorInsurer'
        /// <summary>
        /// Written as a plain number inside Cuid, with CL_CUIDScopeAttr's enum name as the IdScope
        /// attribute.
        /// </summary>
        [ROProp, ReqProp]
        public Int64 CL_CUID { get; set; }

        [HiddenProp, ReqProp]
        public eCuidScopeAttr CL_CUIDScopeAttr { get; set; } // defaults to 'eCuidScopeAttr.Sender'
        /// <summary>
        /// Written as its enum name in lower case inside Insurer.
        /// </summary>
        [ROProp, ReqProp]
        public eInsurer CL_Insurer { get; set; }

        /// <summary>
        /// The signature indicator and the three third-party detail lines are written after all
        /// service items, each only when set; every non-null detail line becomes its own
        /// ThirdPartyDetails element.
        /// </summary>
        public char? CL_SignatureIndicator { get; set; }
        public string CL_ThirdPartyDetails1 { get; set; }
        public string CL_ThirdPartyDetails2 { get; set; }
        public string CL_ThirdPartyDetails3{ get; set; }

        /// <summary>
        /// The whole Payor element depends on Payor_FamilyName: when it is null, none of these
        /// fields are written. When it is set, PostCode, CompanyName and Telecom are always
        /// written, even as empty elements, while the other name parts, Department and each address
        /// line appear only when non-null.
        /// </summary>
        public string Payor_FamilyName { get; set; }
        public string Payor_GivenName { get; set; }
        public string Payor_MiddleName { get; set; }
        public string Payor_Title { get; set; }
        public string Payor_Qualifications { get; set; }
        public string Payor_JobTitle { get; set; }
        public string Payor_Address1 { get; set; }
        public string Payor_Address2 { get; set; }
        public string Payor_Address3 { get; set; }
        public string Payor_Address4 { get; set; }
        public eAddrType? Payor_AddressType { get; set; }
        public string Payor_Postcode { get; set; }
        public string Payor_CompanyName { get; set; }
        public string Payor_Department { get; set; }
        /// <summary>
        /// Telecom's AddrType and TelecomType attributes use the enum names, and are written empty
        /// when these are null.
        /// </summary>
        public eTelecomAddrType? Payor_TelAddrType { get; set; }
        public eTelecomType? Payor_TelType { get; set; }
        public string Payor_TelUnstrNum { get; set; }

        /// <summary>
        /// Required for CheckIsValid. GenerateXML itself writes an empty FamilyName element for a
        /// null, and drops GivenName entirely.
        /// </summary>
        [ReqProp]
        public string PT_FamilyName { get; set; }
        [ReqProp]
        public string PT_GivenName { get; set; }
        public string PT_MiddleName { get; set; }
        public string PT_Title { get; set; }
        public string PT_Qualifications { get; set; }
        public string PT_JobTitle { get; set; }
        public string PT_RegistrationNo { get; set; }
        public string PT_GroupNo { get; set; }
        public string PT_InsScheme { get; set; }
        /// <summary>
        /// Cover is always written, possibly empty; this date appears inside it only when set,
        /// formatted through cUtils.ConvertDTToXML with false.
        /// </summary>
        public DateTime? PT_CoverValidTo { get; set; }
        /// <summary>
        /// Written as the enum's underlying integer, not its name, so renumbering the enum changes
        /// the output.
        /// </summary>
        [ReqProp]
        public eGender? PT_Sex { get; set; }
        /// <summary>
        /// The DateOfBirth element is always written; the nullable value is passed straight to
        /// cUtils.ConvertDTToXML.
        /// </summary>
        [ReqProp]
        public DateTime? PT_DateOfBirth { get; set; }
        /// <summary>
        /// NHSNumber and ProviderPatientID are written after any GP block but still inside Patient.
        /// </summary>
        public int? PT_NHSNumber { get; set; }
        public string PT_ProviderPatientID { get; set; }
        public string PT_Address1 { get; set; }
        public string PT_Address2 { get; set; }
        public string PT_Address3 { get; set; }
        public string PT_Address4 { get; set; }
        public eAddrType? PT_AddressType { get; set; }
        public string PT_Postcode { get; set; }
        /// <summary>
        /// The GP block is written only when this name is non-null. Unlike the payor and patient
        /// addresses, all four GP address lines are then always written, so a null line becomes an
        /// empty UnstructAddressLine.
        /// </summary>
        public string PT_GP_UnstructPersonName { get; set; }
        public string PT_GP_Address1 { get; set; }
        public string PT_GP_Address2 { get; set; }
        public string PT_GP_Address3 { get; set; }
        public string PT_GP_Address4 { get; set; }
        public eAddrType? PT_GP_AddressType { get; set; }
        public string PT_GP_Postcode { get; set; }
        public string PT_GP_Code { get; set; }
        public string PT_GP_PracticeCode { get; set; }

        /// <summary>
        /// ControllingSpecialist and Setting are always the first children of EventDetail; the
        /// Scheme attribute appears only when EV_ControllingSpecialistSchemeAttr is set.
        /// </summary>
        [ReqProp]
        public string EV_ControllingSpecialist { get; set; }
        public string EV_ControllingSpecialistSchemeAttr { get; set; }
        [ReqProp]
        public eEventSetting? EV_Setting { get; set; } // defaults to 'eEventSetting.ConsultingRoom'.
        /// <summary>
        /// When EV_TreatingHospital is set, its Scheme attribute is always written, and is empty if
        /// EV_TreatingHospitalSchemeAttr is null.
        /// </summary>
        public string EV_TreatingHospital { get; set; }
        public string EV_TreatingHospitalSchemeAttr { get; set; }
        /// <summary>
        /// Admission and discharge dates call cUtils.ConvertDTToXML with true, while the other
        /// optional dates in the message pass false.
        /// </summary>
        public DateTime? EV_AdmissionDate { get; set; }
        public DateTime? EV_DischargeDate { get; set; }
        public string EV_DischargeReason { get; set; }
        public int? EV_InPatientNights { get; set; }  // 'Event_InpatientNights'
        public string EV_AdmitProcedure { get; set; }
        /// <summary>
        /// Must have a value whenever EV_AdmitProcedure is non-null, because GenerateXML reads
        /// .Value for the Scheme attribute and would throw InvalidOperationException. That
        /// exception also escapes CheckIsValid, which calls GenerateXML outside its try block.
        /// </summary>
        public eAdmitProcedureCode? EV_AdmitProcedureCode { get; set; }
        public char? EV_BedScale { get; set; }

        public DateTime? EV_FirstAwareDate { get; set; }
        public DateTime? EV_FirstGPVisitDate { get; set; }

        /// <summary>
        /// Up to three diagnoses are written in order 1, 2, 3, each only when its text is non-null.
        /// Scheme is the enum name and Primary goes through cUtils.ConvertBoolToXML. With the
        /// constructor defaults, setting only EV_Diagnosis1 yields one Diagnosis element with
        /// Scheme='ICD9' and a Primary attribute.
        /// </summary>
        public string EV_Diagnosis1 { get; set; }
        public eDiagnosisScheme? EV_DiagnosisSchemeAttr1 { get; set; } // defaults to eDiagnosisScheme.ICD9
        public bool? EV_DiagnosisPrimary1 { get; set; }
        
		public string EV_Diagnosis2 { get; set; }
        public eDiagnosisScheme? EV_DiagnosisSchemeAttr2 { get; set; } // defaults to eDiagnosisScheme.ICD9
        public bool? EV_DiagnosisPrimary2 { get; set; }

		public string EV_Diagnosis3 { get; set; }
        public eDiagnosisScheme? EV_DiagnosisSchemeAttr3 { get; set; } // defaults to eDiagnosisScheme.ICD9
        public bool? EV_DiagnosisPrimary3 { get; set; }

        /// <summary>
        /// EpisodeDetails is written only when EV_EP_AdmissionMethod has a value, so every other
        /// EV_EP_ field is dropped without it. The referring, anaesthetist and HRG codes each carry
        /// a Scheme attribute that is empty when its scheme string is null.
        /// </summary>
        public int? EV_EP_AdmissionMethod { get; set; }
        public string EV_EP_AdmissionSource { get; set; }
        public short? EV_EP_PatientClass { get; set; }
        public int? EV_EP_ReferingOrgCode { get; set; }
        public string EV_EP_ReferingOrgCodeScheme { get; set; }
        public int? EV_EP_ReferingPersonCode { get; set; }
        public string EV_EP_ReferingPersonCodeScheme { get; set; }
        public short? EV_EP_IntendedManagement { get; set; }
        public short? EV_EP_DischargeDestination { get; set; }
        public string EV_EP_TransferReason { get; set; }
        public int? EV_EP_AnaesthetistCode { get; set; }
        public string EV_EP_AnaesthetistCodeScheme { get; set; }
        public short? EV_EP_ASAScore { get; set; }
        public string EV_EP_HRGCode { get; set; }
        public string EV_EP_HRGCodeScheme { get; set; }
        public DateTime? EV_EP_AdmitElecDate { get; set; }
        public int? EV_EP_TreatmentFunction { get; set; }


        /// <summary>
        /// InvoiceNo, InvoiceDate, PayeeNo and ClaimAmt are always written; the remaining invoice
        /// fields appear only when set.
        /// </summary>
        [ReqProp, ROProp]
        public string IN_InvoiceNo { get; set; }
        [ReqProp, ROProp]
        public DateTime? IN_InvoiceDate { get; set; }
        [ReqProp]
        public string IN_PayeeNo { get; set; }
        public string IN_PayeeNoSchemeAttr { get; set; }
        /// <summary>
        /// Written with the decimal's default string form, so a null amount gives an empty ClaimAmt
        /// element; CheckIsValid rejects that through ReqProp.
        /// </summary>
        [ReqProp, ROProp]
        public decimal? IN_ClaimAmt { get; set; }
        public DateTime? IN_FromDate { get; set; }
        public DateTime? IN_ToDate { get; set; }
        public string IN_InvoiceRef { get; set; }
        public string IN_AuthCode { get; set; }

        /// <summary>
        /// The gross, discount, co-paid and excess totals are each written only when they have a
        /// value.
        /// </summary>
        [ROProp]
        public decimal? IN_GrossTotal { get; set; }
        [ROProp]
        public decimal? IN_DiscountTotal { get; set; }
        [ROProp]
        public decimal? IN_VATTotal { get; set; }
        [ROProp]
        public decimal? IN_CoPaid { get; set; }
        [ROProp]
        public decimal? IN_ExcessPaid { get; set; }

        /// <summary>
        /// A public field rather than a property, so the GetProperties loops in CopyTo and
        /// CheckIsValid never see it; both handle the list explicitly. Items are written in list
        /// order after InvoiceDetail.
        /// </summary>
        public List<cServiceItemXML> ServiceItems = new List<cServiceItemXML>();

        /// <summary>
        /// Appends without any check, so duplicates are kept; a null entry would make GenerateXML
        /// throw when it calls the item's GenerateXML.
        /// </summary>
        public void AddServiceItem(cServiceItemXML aServiceItem)
        {
            ServiceItems.Add(aServiceItem);
        }

        /// <summary>
        /// Copies every public property from this object onto aDestObj by name through reflection,
        /// so new properties are covered without changing this method. Value types and enums are
        /// copied as values, and strings as the same immutable instances. With CopyServiceLines
        /// false, the destination keeps its own ServiceItems untouched.
        /// </summary>
        public void CopyTo(cSubmitClaimPayloadXML aDestObj, bool CopyServiceLines=true)
        {
            foreach (PropertyInfo p in this.GetType().GetProperties())
            {
                // Looks the property up by name on the destination's runtime type; for two objects
                // of exactly this class the lookup always finds a match.
                PropertyInfo toObjProp = aDestObj.GetType().GetProperty(p.Name);
                toObjProp.SetValue(aDestObj, p.GetValue(this, null), null); // By-value
            }

            if (CopyServiceLines)
            {
                // Clears first so the copy replaces, rather than extends, the items the
                // destination held.
                aDestObj.ServiceItems.Clear();

                // Now copy ServiceItems (list of ServiceItem objects)
                foreach (cServiceItemXML o1 in ServiceItems)
                {
                    // Each item gets a fresh cServiceItemXML filled by the source item's own
                    // CopyTo, so the two claims never share item objects.
                    cServiceItemXML new_si = new cServiceItemXML();
                    aDestObj.ServiceItems.Add(new_si);
                    o1.CopyTo(new_si);
                }
            }
        }

        /// <summary>
        /// Turns &lt;, &gt;, &amp;, " and ' into XML entities, e.g. "A&amp;B" becomes
        /// "A&amp;amp;B", so values cannot break the hand-built markup or the single-quoted
        /// attributes. Null stays null, and C# concatenation turns null into an empty string; this
        /// is why an unset field shows up as an empty element rather than an error.
        /// </summary>
        private static string Esc(string aValue)
        {
            return aValue == null ? null : SecurityElement.Escape(aValue);
        }

        /// <summary>
        /// The order of the statements below is the element order of the output, so moving a
        /// statement reorders the XML. Enum-valued attributes such as Status, IdScope, AddrType and
        /// Scheme use the member name. Nothing is validated here.
        /// </summary>
        public string GenerateXML()
        {
            // Should call CheckIsValid() first

            string NewXML;

            // Headers and Payor's details
            NewXML = "<PMIClaimMsg Status='" + MsgStatusAttr + "'>";
            NewXML = NewXML + "<MsgID>" + Esc(MsgID) + "</MsgID>";
            NewXML = NewXML + "<MsgIssueDate>" + cUtils.ConvertDTToXML(MsgIssueDate) + "</MsgIssueDate>";
            NewXML = NewXML + "<MsgSender>" + Esc(MsgSender) + "</MsgSender>";
            NewXML = NewXML + "<MsgRecipient>" + Esc(MsgRecipient) + "</MsgRecipient>";
            // The Claim start tag stays open until the final statement, so payor, patient, event,
            // invoice, service items and trailing details all nest inside it.
            NewXML = NewXML + "<Claim Source='" + cUtils.ConvertSourceToXML(CL_SourceAttr) + "'" + (CL_DoubleInsuranceAttr.HasValue ? " DoubleInsurance='" + cUtils.ConvertBoolToXML(CL_DoubleInsuranceAttr) + "'" : "") + (CL_PackageDealAttr.HasValue ? " PackageDeal='" + cUtils.ConvertBoolToXML(CL_PackageDealAttr) + "'" : "") + (CL_ThirdPartyAttr.HasValue ? " ThirdParty='" + cUtils.ConvertBoolToXML(CL_ThirdPartyAttr) + "'" : "") + (CL_CurrencyAttr.HasValue ? " currency='" + CL_CurrencyAttr + "'" : "") + (CL_DestinationAttr.HasValue ? " Destination='" + cUtils.ConvertDestinationToXML(CL_DestinationAttr.Value) + "'" : "") + "><Cuid IdScope='" + CL_CUIDScopeAttr + "'>" + CL_CUID + "</Cuid><Insurer>" + CL_Insurer.ToString().ToLower() + "</Insurer>";
            if (this.Payor_FamilyName!=null)
                NewXML = NewXML + "<Payor><StructPersonName><FamilyName>" + Esc(Payor_FamilyName) + "</FamilyName>" + (Payor_GivenName != null ? "<GivenName>" + Esc(Payor_GivenName) + "</GivenName>" : "") + (Payor_MiddleName != null ? "<MiddleName>" + Esc(Payor_MiddleName) + "</MiddleName>" : "") + (Payor_Title != null ? "<Title>" + Esc(Payor_Title) + "</Title>" : "") + (Payor_Qualifications != null ? "<Qualifications>" + Esc(Payor_Qualifications) + "</Qualifications>" : "") + (Payor_JobTitle != null ? "<JobTitle>" + Esc(Payor_JobTitle) + "</JobTitle>" : "") + "</StructPersonName><Address_u" + (Payor_AddressType.HasValue ? " AddrType='" + Payor_AddressType + "'" : "") + "><PostCode>" + Esc(Payor_Postcode) + "</PostCode><UnstructAddress>" + (Payor_Address1 != null ? "<UnstructAddressLine>" + Esc(Payor_Address1) + "</UnstructAddressLine>" : "") + (Payor_Address2 != null ? "<UnstructAddressLine>" + Esc(Payor_Address2) + "</UnstructAddressLine>" : "") + (Payor_Address3 != null ? "<UnstructAddressLine>" + Esc(Payor_Address3) + "</UnstructAddressLine>" : "") + (Payor_Address4 != null ? "<UnstructAddressLine>" + Esc(Payor_Address4) + "</UnstructAddressLine>" : "") + "</UnstructAddress></Address_u><Company><CompanyName>" + Esc(Payor_CompanyName) + "</CompanyName>" + (Payor_Department != null ? "<Department>" + Esc(Payor_Department) + "</Department>" : "") + "</Company><Telecom AddrType='" + Payor_TelAddrType + "' TelecomType='" + Payor_TelType + "'><UnstructTelecomNum>" + Esc(Payor_TelUnstrNum) + "</UnstructTelecomNum></Telecom></Payor>";

            // Patient and their GP's details
            NewXML = NewXML + "<Patient><StructPersonName><FamilyName>" + Esc(PT_FamilyName) + "</FamilyName>" + (PT_GivenName != null ? "<GivenName>" + Esc(PT_GivenName) + "</GivenName>" : "") + (PT_MiddleName != null ? "<MiddleName>" + Esc(PT_MiddleName) + "</MiddleName>" : "") + (PT_Title != null ? "<Title>" + Esc(PT_Title) + "</Title>" : "") + (PT_Qualifications != null ? "<Qualifications>" + Esc(PT_Qualifications) + "</Qualifications>" : "") + (PT_JobTitle != null ? "<JobTitle>" + Esc(PT_JobTitle) + "</JobTitle>" : "") + "</StructPersonName><Cover>" + (PT_RegistrationNo != null ? "<RegistrationNo>" + Esc(PT_RegistrationNo) + "</RegistrationNo>" : "") + (PT_GroupNo != null ? "<GroupNo>" + Esc(PT_GroupNo) + "</GroupNo>" : "") + (PT_InsScheme != null ? "<InsScheme>" + Esc(PT_InsScheme) + "</InsScheme>" : "") + (PT_CoverValidTo.HasValue ? "<ValidToDate>" + cUtils.ConvertDTToXML(PT_CoverValidTo.Value, false) + "</ValidToDate>" : "") + "</Cover>" + (PT_Sex.HasValue ? "<Sex>" + (int)(PT_Sex.Value) + "</Sex>" : "") + "<DateOfBirth>" + cUtils.ConvertDTToXML(PT_DateOfBirth, false) + "</DateOfBirth><Address_u" + (PT_AddressType.HasValue ? " AddrType='" + PT_AddressType + "'" : "") + "><PostCode>" + Esc(PT_Postcode) + "</PostCode><UnstructAddress>" + (PT_Address1 != null ? "<UnstructAddressLine>" + Esc(PT_Address1) + "</UnstructAddressLine>" : "") + (PT_Address2 != null ? "<UnstructAddressLine>" + Esc(PT_Address2) + "</UnstructAddressLine>" : "") + (PT_Address3 != null ? "<UnstructAddressLine>" + Esc(PT_Address3) + "</UnstructAddressLine>" : "") + (PT_Address4 != null ? "<UnstructAddressLine>" + Esc(PT_Address4) + "</UnstructAddressLine>" : "") + "</UnstructAddress></Address_u>";

            if (PT_GP_UnstructPersonName != null)
            {
                NewXML = NewXML + "<GP><UnstructPersonName>" + Esc(PT_GP_UnstructPersonName) + "</UnstructPersonName><Address_u" +
                    (PT_GP_AddressType.HasValue ? " AddrType='" + PT_GP_AddressType + "'" : "") + "><PostCode>" + Esc(PT_GP_Postcode) + "</PostCode><UnstructAddress><UnstructAddressLine>" + Esc(PT_GP_Address1) + "</UnstructAddressLine><UnstructAddressLine>" + Esc(PT_GP_Address2) + "</UnstructAddressLine><UnstructAddressLine>" + Esc(PT_GP_Address3) + "</UnstructAddressLine><UnstructAddressLine>" + Esc(PT_GP_Address4) + "</UnstructAddressLine></UnstructAddress></Address_u>" +
                    (PT_GP_Code != null ? "<GPCode>" + Esc(PT_GP_Code) + "</GPCode>" : "") + (PT_GP_PracticeCode != null ? "<GPPracticeCode>" + Esc(PT_GP_PracticeCode) + "</GPPracticeCode>" : "") + "</GP>";
            }

            NewXML = NewXML + (PT_NHSNumber.HasValue ? "<NHSNumber>" + PT_NHSNumber + "</NHSNumber>" : "") + (PT_ProviderPatientID!=null ? "<ProviderPatientID>" + Esc(PT_ProviderPatientID) + "</ProviderPatientID>" : "") + "</Patient>";

            // Event details
            NewXML = NewXML + "<EventDetail><ControllingSpecialist" + (EV_ControllingSpecialistSchemeAttr != null ? " Scheme='" + Esc(EV_ControllingSpecialistSchemeAttr) + "'" : "") + ">" + Esc(EV_ControllingSpecialist) + "</ControllingSpecialist><Setting>" + cUtils.ConvertEventSettingToXML(EV_Setting) + "</Setting>" +
                (EV_TreatingHospital != null ? "<TreatingHospital Scheme='" + Esc(EV_TreatingHospitalSchemeAttr) + "'>" + Esc(EV_TreatingHospital) + "</TreatingHospital>" : "") + (EV_AdmissionDate.HasValue ? "<AdmissionDate>" + cUtils.ConvertDTToXML(EV_AdmissionDate.Value, true) + "</AdmissionDate>" : "") +
                (EV_DischargeDate.HasValue ? "<DischargeDate>" + cUtils.ConvertDTToXML(EV_DischargeDate.Value, true) + "</DischargeDate>" : "") + (EV_DischargeReason != null ? "<DischargeReason>" + Esc(EV_DischargeReason) + "</DischargeReason>" : "") +
                (EV_InPatientNights.HasValue ? "<InpatientNights>" + EV_InPatientNights + "</InpatientNights>" : "") +
                (EV_AdmitProcedure != null ? "<AdmitProcedure Scheme='" + cUtils.ConvertProcedureCodeToXML(EV_AdmitProcedureCode.Value) + "'>" + Esc(EV_AdmitProcedure) + "</AdmitProcedure>" : "") +
                (EV_BedScale.HasValue ? "<BedScale>" + Esc(EV_BedScale.Value.ToString()) + "</BedScale>" : "");
            if (EV_Diagnosis1 != null)
                NewXML = NewXML + "<Diagnosis" + (EV_DiagnosisSchemeAttr1.HasValue ? " Scheme='" + EV_DiagnosisSchemeAttr1 + "'" : "") + (EV_DiagnosisPrimary1.HasValue ? " Primary='" + cUtils.ConvertBoolToXML(EV_DiagnosisPrimary1) + "'" : "") + ">" + Esc(EV_Diagnosis1) + "</Diagnosis>";
            if (EV_Diagnosis2 != null)
                NewXML = NewXML + "<Diagnosis" + (EV_DiagnosisSchemeAttr2.HasValue ? " Scheme='" + EV_DiagnosisSchemeAttr2 + "'" : "") + (EV_DiagnosisPrimary2.HasValue ? " Primary='" + cUtils.ConvertBoolToXML(EV_DiagnosisPrimary2) + "'" : "") + ">" + Esc(EV_Diagnosis2) + "</Diagnosis>";
            if (EV_Diagnosis3 != null)
                NewXML = NewXML + "<Diagnosis" + (EV_DiagnosisSchemeAttr3.HasValue ? " Scheme='" + EV_DiagnosisSchemeAttr3 + "'" : "") + (EV_DiagnosisPrimary3.HasValue ? " Primary='" + cUtils.ConvertBoolToXML(EV_DiagnosisPrimary3) + "'" : "") + ">" + Esc(EV_Diagnosis3) + "</Diagnosis>";
            // The first-aware and first-GP-visit dates follow the diagnoses and precede any
            // EpisodeDetails.
            NewXML = NewXML + (EV_FirstAwareDate.HasValue ? "<FirstAwareDate>" + cUtils.ConvertDTToXML(EV_FirstAwareDate, false) + "</FirstAwareDate>" : "") + (EV_FirstGPVisitDate.HasValue ? "<FirstGPvisitDate>" + cUtils.ConvertDTToXML(EV_FirstGPVisitDate, false) + "</FirstGPvisitDate>" : "");

            if (EV_EP_AdmissionMethod != null)
            {
                NewXML = NewXML + "<EpisodeDetails>" + (EV_EP_AdmissionMethod.HasValue ? "<AdmissionMethod>" + EV_EP_AdmissionMethod + "</AdmissionMethod>" : "") + (EV_EP_AdmissionSource != null ? "<AdmissionSource>" + Esc(EV_EP_AdmissionSource) + "</AdmissionSource>" : "") + (EV_EP_PatientClass.HasValue ? "<PatientClass>" + EV_EP_PatientClass + "</PatientClass>" : "") + (EV_EP_ReferingOrgCode.HasValue ? "<ReferingOrgCode Scheme='" + Esc(EV_EP_ReferingOrgCodeScheme) + "'>" + EV_EP_ReferingOrgCode + "</ReferingOrgCode>" : "") + (EV_EP_ReferingPersonCode.HasValue ? "<ReferingPersonCode Scheme='" + Esc(EV_EP_ReferingPersonCodeScheme) + "'>" + EV_EP_ReferingPersonCode + "</ReferingPersonCode>" : "") + (EV_EP_IntendedManagement.HasValue ? "<IntendedManagement>" + EV_EP_IntendedManagement + "</IntendedManagement>" : "") + (EV_EP_DischargeDestination.HasValue ? "<DischargeDestination>" + EV_EP_DischargeDestination + "</DischargeDestination>" : "") + (EV_EP_TransferReason != null ? "<TransferReason>" + Esc(EV_EP_TransferReason) + "</TransferReason>" : "") + (EV_EP_AnaesthetistCode.HasValue ? "<AnaesthetistCode Scheme='" + Esc(EV_EP_AnaesthetistCodeScheme) + "'>" + EV_EP_AnaesthetistCode + "</AnaesthetistCode>" : "") + (EV_EP_ASAScore.HasValue ? "<ASAScore>" + EV_EP_ASAScore + "</ASAScore>" : "") + (EV_EP_HRGCode!=null ? "<HRGCode Scheme='" + Esc(EV_EP_HRGCodeScheme) + "'>" + Esc(EV_EP_HRGCode) + "</HRGCode>" : "") + (EV_EP_AdmitElecDate.HasValue ? "<AdmitElecDate>" + cUtils.ConvertDTToXML(EV_EP_AdmitElecDate, false) + "</AdmitElecDate>" : "") + (EV_EP_TreatmentFunction.HasValue ? "<TreatmentFunction>" + EV_EP_TreatmentFunction + "</TreatmentFunction>" : "") + "</EpisodeDetails>";
            }

            // EventDetail is closed only after EpisodeDetails, which therefore nests inside it.
            NewXML = NewXML + "</EventDetail>";

            // Invoice Details
            NewXML = NewXML + "<InvoiceDetail><InvoiceNo>" + Esc(IN_InvoiceNo) + "</InvoiceNo><InvoiceDate>" + cUtils.ConvertDTToXML(IN_InvoiceDate, false) + "</InvoiceDate><PayeeNo" + (IN_PayeeNoSchemeAttr != null ? " Scheme='" + Esc(IN_PayeeNoSchemeAttr) + "'" : "") + ">" + Esc(IN_PayeeNo) + "</PayeeNo><ClaimAmt>" + IN_ClaimAmt + "</ClaimAmt>" + (IN_FromDate.HasValue ? "<FromDate>" + cUtils.ConvertDTToXML(IN_FromDate, false) + "</FromDate>" : "") + (IN_ToDate.HasValue ? "<ToDate>" + cUtils.ConvertDTToXML(IN_ToDate, false) + "</ToDate>" : "") + (IN_InvoiceRef != null ? "<InvoiceRef>" + Esc(IN_InvoiceRef) + "</InvoiceRef>" : "") + (IN_AuthCode != null ? "<AuthCode>" + Esc(IN_AuthCode) + "</AuthCode>" : "") + (IN_GrossTotal.HasValue ? "<GrossTotal>" + IN_GrossTotal + "</GrossTotal>" : "") + (IN_DiscountTotal.HasValue ? "<DiscountTotal>" + IN_DiscountTotal + "</DiscountTotal>" : "") + (IN_CoPaid.HasValue ? "<CoPaid>" + IN_CoPaid + "</CoPaid>" : "") + (IN_ExcessPaid.HasValue ? "<ExcessPaid>" + IN_ExcessPaid + "</ExcessPaid>" : "") + "</InvoiceDetail>";

            // Each item contributes its own XML string; an empty list writes nothing here, and
            // CheckIsValid later rejects that case.
            foreach (cServiceItemXML o in ServiceItems)
            {
                NewXML = NewXML + o.GenerateXML();
            }

            if (CL_SignatureIndicator.HasValue)
                NewXML = NewXML + "<SignatureIndicator>" + Esc(CL_SignatureIndicator.Value.ToString()) + "</SignatureIndicator>";
            if (CL_ThirdPartyDetails1!=null)
                NewXML = NewXML + "<ThirdPartyDetails>" + Esc(CL_ThirdPartyDetails1) + "</ThirdPartyDetails>";
            if (CL_ThirdPartyDetails2 != null)
                NewXML = NewXML + "<ThirdPartyDetails>" + Esc(CL_ThirdPartyDetails2) + "</ThirdPartyDetails>";
            if (CL_ThirdPartyDetails3 != null)
                NewXML = NewXML + "<ThirdPartyDetails>" + Esc(CL_ThirdPartyDetails3) + "</ThirdPartyDetails>";

            // Closes the Claim opened in the header statement, then the root PMIClaimMsg.
            NewXML = NewXML + "</Claim></PMIClaimMsg>";

            return cUtils.BeautifyXML(NewXML);
        }

        /// <summary>
        /// Stops at the first failure and puts its message in ErrorMsg; ErrorMsg stays empty only
        /// when true is returned. Checks run in this order: the generated XML must parse, every
        /// ReqProp property of this object must be set, there must be at least one service item,
        /// and each item needs an IndStdCode or ServiceCode and its own ReqProp properties.
        /// </summary>
        public bool CheckIsValid(out string ErrorMsg)
        {
            ErrorMsg = "";

            string TempXML = GenerateXML();
            // Places an XML declaration and a DOCTYPE naming PMIClaimMsg.dtd in front of the
            // generated text.
            TempXML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><!DOCTYPE PMIClaimMsg SYSTEM \"PMIClaimMsg.dtd\">" + TempXML;

            // Test XML structure for validity
            XmlDocument x = new XmlDocument();
            // With XmlResolver null the external DTD is not fetched, and XmlDocument.LoadXml does
            // no DTD validation by default, so this step checks only that the text is well-formed.
            x.XmlResolver = null;
            try
            {
                x.LoadXml(TempXML);
            }
            catch (Exception ex)
            {
                // The parser's own message becomes the error text.
                ErrorMsg = ex.Message;
                return false;
            }

            // Check that any properties/attributes that are required have a value.
            List<PropertyInfo> Properties = new List<PropertyInfo>(this.GetType().GetProperties());
            foreach (PropertyInfo p in Properties)
            {
                // Matches ReqProp, including attributes inherited by the property; properties
                // without it are skipped.
                object[] attrs = p.GetCustomAttributes(typeof(ReqProp), true);
                if (attrs.Length > 0)
                {
                    object v = p.GetValue(this, null);

                    // Only null fails: a nullable counts as set once it has any value, and an
                    // empty string passes, e.g. PT_FamilyName = "" is accepted.
                    if (v == null)
                    {
                        ErrorMsg = "'" + p.Name + "' must have a value";
                        return false;
                    }
                }
            }
            if (this.ServiceItems.Count == 0)
            {
                ErrorMsg = "At least one 'ServiceItem' is required";
                return false;
            }
            foreach (cServiceItemXML si in this.ServiceItems)
            {
                // The non-short-circuit & on two bools gives the same result as &&; the item fails
                // only when both codes are null.
                if (si.SI_IndStdCode == null & si.SI_ServiceCode == null)
                {
                    ErrorMsg = "Either 'ServiceItem.IndStdCode' or 'ServiceItem.ServiceCode' must be specified";
                    return false;
                }
                // Reads cServiceItemXML's own properties, so the ReqProp rule is applied to each
                // item, with the error name prefixed by 'ServiceItem.'.
                Properties = new List<PropertyInfo>(typeof(cServiceItemXML).GetProperties());
                foreach (PropertyInfo p in Properties)
                {
                    object[] attrs = p.GetCustomAttributes(typeof(ReqProp), true);
                    if (attrs.Length > 0)
                    {
                        object v = p.GetValue(si, null);

                        if (v == null)
                        {
                            ErrorMsg = "'ServiceItem." + p.Name + "' must have a value";
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }
}
