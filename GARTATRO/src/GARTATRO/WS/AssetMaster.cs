/*
 * Fills the ref and out variables of an asset page from the database, choosing which queries run
 * by the AssetID query value, the calling page and the asset's type. The single Init method reads
 * the request, session and page through HttpContext.Current, so it expects to run inside an
 * ASP.NET request whose handler is a Page. With an AssetID it loads the main asset row first and
 * redirects away when that row is missing. It then reads counts, cached action and custom-name
 * lists, per-type network, printer and virtual-host data, scan exclusions and relations. Without
 * an AssetID it only sets the page title and the custom-name list. The session keys actionpath,
 * DsBasic, DsAdvanced and DsCustomNames act as a per-user cache that is filled on first use and
 * reused on later requests.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GemBox.Spreadsheet;

namespace GARTATRO.WS
{
    /// <summary>
    /// Keeps no fields of its own, so everything Init produces reaches the caller through its
    /// parameters.
    /// </summary>
    public static class AssetMaster
    {
        /// <summary>
        /// A ref parameter keeps the caller's value whenever its branch does not run, so the page
        /// sees its earlier contents for data that does not apply to this asset. The out parameters
        /// dsCustomNames, newasset, currentpage and assetimage are assigned on both branches, so
        /// they hold a value after any normal return. The flags editing and hasErrors are only
        /// raised here, while vproenabled and IsVistaOrLater are reset before they are set.
        /// </summary>
        public static void Init(object sender, EventArgs e, 
            ref string actionpath, 
            ref DataTable dsActiveDirectory, 
            ref DataTable dsAdvanced, 
            ref DataTable dsAsset, 
            ref DataTable dsAssetVendor, 
            ref DataTable dsBasic, 
            out DataTable dsCustomNames, 
            ref DataTable dsDiskspace, 
            ref DataTable dsErrors, 
            ref DataTable dsToners, 
            ref DataTable dsWindowsNetwork, 
            ref DataTable dsOnlyIpAndMac, 
            ref DataTable dsSNMPInterfaces,
            ref DataTable dsVmwareInfo,
            ref DataTable dsVmwareDisk, 
            ref DataTable dsVmwareNetwork, 
            ref DataTable dsVmwareGuest, 
            ref DataTable dsDoNotScan, 
            ref bool hasErrors,
            ref bool editing,
            out bool newasset,
            out string currentpage, 
            ref ContentPlaceHolder assethead,
            ref DataTable dsSNMPInterfaces2, 
            out string assetimage,
            ref DataTable dsLinuxNetwork, 
            ref DataTable dsAssetRelationsChildren, 
            ref DataTable dsAssetRelationsParents, 
            ref DataTable dsUserRelations, 
            ref DataTable location, 
            ref DataTable coordinates, 
            ref bool IsVistaOrLater, 
            ref string relationoffset, 
            ref DataTable combinedrelations, 
            ref DataTable dsMacintoshNetwork, 
            ref int docsCount, 
            ref int commentCount, 
            ref int deploymentCount, 
            ref DataTable dsDomainExclude, 
            ref DataTable dsTypeExclude, 
            ref bool vproenabled, 
            ref string vprourl, 
            ref string vproversion)
        {

            // The cast expects the current handler to be a Page; its Header later receives the
            // asset name or the edit title.
            Page page = (Page) HttpContext.Current.Handler;
            HttpContext context = HttpContext.Current;
            // Starts empty so the out parameter has a value even when no AssetID is given and the
            // icon lookup below never runs.
            assetimage = "";

            // The runtime type name of the hosting page identifies the caller. Compiled ASP.NET
            // page classes carry names such as ASP.asset_aspx, so the lowercase form is what the
            // string comparisons below expect.
            currentpage = assethead.Page.GetType().FullName.ToLowerInvariant();

            // The parsed number is used only for the merge lookup; every other query binds the raw
            // query-string text instead.
            int assetid;

            // A present but non-numeric AssetID ends the request with an exception, while an
            // absent one falls through to the branch without an asset. For example, "AssetID=12"
            // passes, but "AssetID=abc" and "AssetID=" both throw, because an empty value is not
            // null and fails TryParse.
            if (!int.TryParse(context.Request["AssetID"], out assetid) && context.Request["AssetID"] != null)
            {
                throw new Exception("Invalid AssetID detected");
            }

            // Only the edit page raises the flag; on other pages the caller's value is kept.
            if (currentpage == "asp.editasset_aspx")
            {
                editing = true;
            }

            // Cleared on each call so that only the Windows branch below, after finding a version,
            // can turn it on.
            vproenabled = false;

            // Only the exact text "1" counts; a missing value, "true" or "01" all give false.
            newasset = context.Request["new"] == "1";

            if (context.Request["AssetID"] != null)
            {
                // Loads the single asset row that most later steps read as Rows[0]. The inner
                // joins to tblState, tblAssetCustom and tsysAssetTypes mean an asset missing any
                // of those rows yields no row at all. The derived IPLocation comes from the range
                // whose StartIP..EndIP contains the numeric IP. The vendor logo falls back to
                // space.gif when the manufacturer has no logo. Aliases such as [IP Address] are
                // the column names read later.
                dsAsset = DB.ExecuteDataset("SELECT tblAssets.ipaddress, tblAssetCustom.LockSystemSKU, tblAssetCustom.SystemSKU, tblAssets.OScode,tblAssets.FQDN, tblAssets.Description, tblAssets.Uptime, tblOperatingsystem.Caption AS OS, tblAssets.SP, tblAssets.Memory, tblAssets.Processor AS [Processor type], tblAssets.NrProcessors AS Processors, tblAssets.Domain, tblAssets.IPAddress AS [IP Address], tblAssets.FQDN, tblAssets.Firstseen AS [First seen], tblAssets.Lastseen, tblAssets.Userdomain, tblAssets.Username, tblADusers.Displayname, tblAssets.AssetName, COALESCE (tsysvendorlogos.logo, N'space.gif') AS Vendorlogo, tblAssets.Scanserver, tblComputersystem.SystemType, tblAssets.Lasttried, AllLocations.IPLocation, tblAssets.Assettype, tsysAssetTypes.AssetTypename, tsysAssetTypes.AssetTypeIcon10, tsysAssetTypes.AssetTypeIcon16, tsysAssetTypes.AssetTypeIcon48, tblAssets.Mac, tblAssets.AssetUnique, tblAssets.LastSaved, tblAssetCustom.CustID, tblAssetCustom.AssetID, tblAssetCustom.State, tblAssetCustom.PurchaseDate, tblAssetCustom.Warrantydate, tblAssetCustom.LastPatched, tblAssetCustom.SystemSKU, tblAssetCustom.LastFullbackup, tblAssetCustom.LastFullimage, tblAssetCustom.OrderNumber, tblAssetCustom.Comments, tblAssetCustom.Location, tblAssetCustom.LocationLock, tblAssetCustom.Building, tblAssetCustom.Department, tblAssetCustom.Branchoffice, tblAssetCustom.BarCode, tblAssetCustom.Manufacturer, tblAssetCustom.ManufacturerLock, tblAssetCustom.Contact, tblAssetCustom.ContactLock, tblAssetCustom.Model, tblAssetCustom.ModelLock, tblAssetCustom.HTTPTitle, tblAssetCustom.HttpServer, tblAssetCustom.HttpsServer, tblAssetCustom.SnmpOID, tblAssetCustom.SMTPheader, tblAssetCustom.FTPheader, tblAssetCustom.Lastchanged, tblAssetCustom.Serialnumber, tblAssetCustom.SerialnumberLock, tblAssetCustom.Printedpages, tblAssetCustom.Printerstatus, tblAssetCustom.Custom1, tblAssetCustom.Custom2, tblAssetCustom.Custom3, tblAssetCustom.Custom4, tblAssetCustom.Custom5, tblAssetCustom.Custom6, tblAssetCustom.Custom7, tblAssetCustom.Custom8, tblAssetCustom.Custom9, tblAssetCustom.Custom10, tblAssetCustom.Custom11, tblAssetCustom.Custom12, tblAssetCustom.Custom13, tblAssetCustom.Custom14, tblAssetCustom.Custom15, tblAssetCustom.Custom16, tblAssetCustom.Custom17, tblAssetCustom.Custom18, tblAssetCustom.Custom19, tblAssetCustom.Custom20, tblAssetCustom.DNSName,tblAssetCustom.PurchaseDateLock, tblAssetCustom.WarrantyDateLock, tblAssetCustom.SSHServer, tblState.Statename, tblAssets.AssetNameLock, tblAssets.AssetTypeLock, tblAssets.Descriptionlock, tblLinuxSystem.OSRelease, tblMacOSInfo.SystemVersion, tblAssetCustom.PreventCleanup FROM         tblState INNER JOIN tblAssetCustom ON tblState.State = tblAssetCustom.State INNER JOIN tsysAssetTypes INNER JOIN tblAssets INNER JOIN (SELECT     tblAssets_1.AssetID, tsysIPLocations.IPLocation FROM          tblAssets AS tblAssets_1 LEFT OUTER JOIN tsysIPLocations ON tblAssets_1.IPNumeric >= tsysIPLocations.StartIP AND tblAssets_1.IPNumeric <= tsysIPLocations.EndIP) AS AllLocations ON tblAssets.AssetID = AllLocations.AssetID ON tsysAssetTypes.AssetType = tblAssets.Assettype ON tblAssetCustom.AssetID = tblAssets.AssetID LEFT OUTER JOIN tblMacOSInfo ON tblAssets.AssetID = tblMacOSInfo.AssetID LEFT OUTER JOIN tblLinuxSystem ON tblAssets.AssetID = tblLinuxSystem.AssetID LEFT OUTER JOIN tsysvendorlogos ON tblAssetCustom.Manufacturer = tsysvendorlogos.Vendor LEFT OUTER JOIN tblComputersystem ON tblAssets.AssetID = tblComputersystem.AssetID LEFT OUTER JOIN tblADusers ON tblAssets.Userdomain = tblADusers.Userdomain AND tblAssets.Username = tblADusers.Username LEFT OUTER JOIN tblOperatingsystem ON tblAssets.AssetID = tblOperatingsystem.AssetID WHERE     (tblAssets.AssetID = @assetid)", DB.NewDBParameter("@assetid", context.Request["AssetID"]));
                // No row means the ID is unknown or was merged, so the merge links decide where
                // the user goes instead of rendering an empty page.
                if (dsAsset.Rows.Count==0)
                {
                    object o = DB.ExecuteScalar("SELECT NewAssetID FROM tblAssetMergeLinks WHERE OldAssetID=@OldAssetID",DB.NewDBParameter("@OldAssetID",assetid));
                    // A null scalar, meaning no merge link, becomes 0 and so counts as no merge
                    // target.
                    int newid = (o == null) ? 0 : int.Parse(o.ToString());
                    if (newid!=0)
                    {
                        // For example, if old asset 12 was merged into 40, the browser is sent to
                        // asset.aspx?AssetID=40.
                        context.Response.Redirect("~/asset.aspx?AssetID=" + newid);
                    }
                    else
                    {
                        context.Response.Redirect("~/AssetNotFound.aspx");
                    }
                }

                // Only the row count is kept, so the ORDER BY has no effect on the result; all
                // matching document rows are still fetched to count them.
                docsCount = DB.ExecuteDataset("SELECT * FROM tblAssetDocs where assetid=@assetid order by docname asc", DB.NewDBParameter("@assetid", context.Request["AssetID"])).Rows.Count;

                // Counts every comment row for the asset; the descending sort does not change the
                // count.
                commentCount = DB.ExecuteDataset("SELECT * FROM tblAssetComments where assetid=@assetid order by commentid desc", DB.NewDBParameter("@assetid", context.Request["AssetID"])).Rows.Count;

                // The inner join to tsysPackages means log rows whose package no longer exists are
                // not counted.
                deploymentCount = DB.ExecuteDataset("SELECT * FROM tsysPackageLogs pl JOIN tsysPackages p ON p.PackageID = pl.PackageID WHERE assetid = @assetid", DB.NewDBParameter("@assetid", context.Request["AssetID"])).Rows.Count;

                // Set before the try so that any failure while reading OScode still leaves a
                // defined false.
                IsVistaOrLater = false;
                // Any exception while reading the row is swallowed, and IsVistaOrLater stays
                // false.
                try
                {
                    // A DBNull OScode converts to an empty string, so assets without an OS code
                    // skip the version test.
                    if (dsAsset.Rows[0]["OScode"].ToString().Length > 0)
                    {
                        // Only the major version before the first dot of OScode is checked. For
                        // example, "6.1" gives 6 > 5, so the flag is true, while "5.1" gives false.
                        // A non-numeric major version fails TryParse and leaves the flag false.
                        int osMajor;
                        IsVistaOrLater = int.TryParse(dsAsset.Rows[0]["OScode"].ToString().Split('.')[0], out osMajor) && osMajor > 5;
                    }
                }
                catch (Exception)
                {
                }
                // The action path is read from the database once per session and then reused from
                // the session.
                if (context.Session["actionpath"] == null)
                {
                    // Takes the first configuration row; an empty TsysConfig table would make
                    // Rows[0] throw.
                    DataTable dsSettings = DB.ExecuteDataset("SELECT TOP 1 Actionpath FROM TsysConfig");

                    actionpath = dsSettings.Rows[0]["actionpath"].ToString();
                    // An empty path is not cached, so the next request queries the configuration
                    // again.
                    if (actionpath != "")
                    {
                        // A trailing backslash is appended unless the path already ends in a
                        // backslash or a double quote. For example, C:\Tools becomes C:\Tools\,
                        // while a path that ends in a quote is left unchanged.
                        if ((Strings.Right(actionpath, 1) != "\\") && (Strings.Right(actionpath, 1) != "\""))
                        {
                            actionpath = actionpath + "\\";
                        }
                        context.Session["actionpath"] = actionpath;
                    }
                }
                else
                {
                    actionpath = context.Session["actionpath"].ToString();
                }

                // The action lists are cached per session, so changes to tsysactions show up only
                // in a new session.
                if (context.Session["DsBasic"] == null)
                {

                    // Enabled actions whose Advanced flag is null or 0 form the basic list,
                    // ordered by sortorder.
                    dsBasic = DB.ExecuteDataset("SELECT     Description, Action, Icon, confirmation,ishyperlink   FROM         tsysactions   WHERE     (enabled = 1) AND (Advanced IS NULL OR  Advanced = 0)   ORDER BY sortorder");
                    context.Session["DsBasic"] = dsBasic;
                }
                else
                {
                    dsBasic = (DataTable) context.Session["DsBasic"];
                }

                if (context.Session["DsAdvanced"] == null)
                {

                    // Enabled actions with Advanced = 1 form the second list, so an enabled action
                    // with Advanced set to 0, 1 or null lands in exactly one of the two lists.
                    dsAdvanced = DB.ExecuteDataset("SELECT Description, Action, Icon, confirmation,ishyperlink   FROM  tsysactions   WHERE     (enabled = 1) AND (Advanced = 1)   ORDER BY sortorder");
                    context.Session["DsAdvanced"] = dsAdvanced;
                }
                else
                {
                    dsAdvanced = (DataTable) context.Session["DsAdvanced"];
                }

                // Uses the same session key as the branch without an AssetID, so both branches
                // share one cached copy of the custom names.
                if (context.Session["DsCustomNames"] == null)
                {

                    dsCustomNames = DB.ExecuteDataset("select * from tsyscustomnames order by customname");
                    context.Session["DsCustomNames"] = dsCustomNames;
                }
                else
                {
                    dsCustomNames = (DataTable) context.Session["DsCustomNames"];
                }

                // Every per-asset lookup below reads Rows[0], and this guard keeps them from
                // running on an empty table.
                if (dsAsset.Rows.Count > 0)
                {
                    // DataRow column lookup by name falls back to a case-insensitive match, so
                    // Assetname and AssettypeIcon16 find the AssetName and AssetTypeIcon16 columns
                    // of the query.
                    page.Header.Title = dsAsset.Rows[0]["Assetname"].ToString();
                    assetimage = dsAsset.Rows[0]["AssettypeIcon16"].ToString();
                    if (currentpage == "asp.asset_aspx")
                    {
                        // The vendor link is loaded only for the asset view page and is keyed by
                        // the asset's Manufacturer text.
                        dsAssetVendor = DB.ExecuteObject("web50getassetlink", DB.NewDBParameter("@vendor", dsAsset.Rows[0]["Manufacturer"].ToString()));
                    }
                    dsErrors = DB.ExecuteObject("web50errors", DB.NewDBParameter("@AssetID", context.Request["AssetID"]));

                    // hasErrors is raised only when web50errors returns rows; otherwise the
                    // caller's value is kept.
                    hasErrors = dsErrors.Rows.Count > 0;

                    // The Assettype column text is compared with the string form of AssetType
                    // members, so the stored value must match that text exactly.
                    if (dsAsset.Rows[0]["Assettype"].ToString() == AssetType.Windows.ToString())
                    {
                        // The asset name is tested with LIKE against each trimmed stored entry, so
                        // an entry may contain SQL wildcards such as %. Only entries for the same
                        // scan server match. Other asset types never run this query, so for them
                        // dsDoNotScan keeps the caller's value when it is read further down.
                        dsDoNotScan = DB.ExecuteDataset("select * from TsysDonotscan where @assetname like RTRIM(LTRIM(assetname)) AND ServerName = @sn", DB.NewDBParameter("@assetname", dsAsset.Rows[0]["assetname"].ToString()), DB.NewDBParameter("@sn", dsAsset.Rows[0]["Scanserver"].ToString()));
                        if (currentpage == "asp.asset_aspx")
                        {
                            // Lists the IP-enabled adapters that have an address, each joined by
                            // MAC to any switch port where that MAC was seen. An adapter can
                            // appear once per port, and the rows are ordered by adapter
                            // description with the newest sighting first.
                            dsWindowsNetwork = DB.ExecuteDataset("SELECT     tblNetwork.DefaultIPGateway, tblNetwork.Description, tblNetwork.IPAddress, tblNetwork.IPSubnet, tblNetwork.MACaddress, tblAssets.AssetID AS SwitchAssetID, \r\n                      tblAssets.AssetName AS switchassetname, tblSNMPAssetMac.IfIndex, tblSNMPInfo.Portname, tblSNMPInfo.ifDescription,tblSNMPInfo.ifName, tblSNMPInfo.ifAlias, tblSNMPAssetMac.LastSeen\r\n                                FROM tblSNMPInfo RIGHT OUTER JOIN\r\n                                tblSNMPAssetMac ON tblSNMPInfo.AssetID = tblSNMPAssetMac.AssetID AND tblSNMPInfo.IfIndex = tblSNMPAssetMac.IfIndex LEFT OUTER JOIN\r\n                                tblAssets ON tblSNMPAssetMac.AssetID = tblAssets.AssetID RIGHT OUTER JOIN\r\n                                tblNetwork ON tblSNMPAssetMac.AssetMacAddress = tblNetwork.MACaddress\r\n                                WHERE (NOT (tblNetwork.IPAddress IS NULL)) AND (tblNetwork.IPEnabled = 1) AND (tblNetwork.AssetID = @assetid)\r\nORDER BY tblNetwork.Description, tblSNMPAssetMac.LastSeen DESC", DB.NewDBParameter("@assetid", context.Request["AssetID"]));

                            dsActiveDirectory = DB.ExecuteObject("Web50GetAD", DB.NewDBParameter("@comp", context.Request["AssetID"]));

                            dsDiskspace = DB.ExecuteObject("web50getdiskspace", DB.NewDBParameter("@comp", context.Request["AssetID"]));

                            // When no adapter rows exist, the asset's own IP and MAC are shown
                            // instead. That query returns rows only when the stored MAC is not
                            // empty.
                            if (dsWindowsNetwork.Rows.Count == 0)
                            {
                                dsOnlyIpAndMac = DB.ExecuteDataset("SELECT tblAssets.IPAddress, COALESCE (tblAssets.Mac, '') AS Mac, tblSNMPAssetMac.IfIndex, tblAssets_1.AssetID AS Switchassetid, \r\n                      tblAssets_1.AssetName AS switchassetname, tblSNMPInfo.Portname, tblSNMPInfo.IfDescription,tblSNMPInfo.ifName, tblSNMPInfo.ifAlias, tblSNMPAssetMac.LastSeen\r\n                                                 FROM tblSNMPAssetMac LEFT OUTER JOIN\r\n                                                 tblAssets AS tblAssets_1 ON tblSNMPAssetMac.AssetID = tblAssets_1.AssetID RIGHT OUTER JOIN\r\n                                                 tblAssets ON tblSNMPAssetMac.AssetMacAddress = tblAssets.Mac LEFT OUTER JOIN\r\n                                                 tblSNMPInfo ON tblAssets_1.AssetID = tblSNMPInfo.AssetID AND tblSNMPInfo.IfIndex = tblSNMPAssetMac.IfIndex\r\nWHERE     (COALESCE (tblAssets.Mac, '') <> '') AND (tblAssets.AssetID = @assetid) ORDER BY tblSNMPInfo.IfDescription, tblSNMPAssetMac.LastSeen DESC", DB.NewDBParameter("@assetid", context.Request["AssetID"]));
                            }

                        }
                        // Runs for Windows assets on any page that reaches this point, and uses
                        // the asset row's own assetid rather than the query value.
                        DataTable dt = DB.ExecuteDataset("select * from tblVproAMT where assetid=@assetid", DB.NewDBParameter("@assetid", dsAsset.Rows[0]["assetid"].ToString()));
                        if (dt.Rows.Count > 0)
                        {
                            // HTTPVersion is preferred. RMCPPingVersion is used only when
                            // HTTPVersion is null or empty. For example, an empty HTTPVersion and
                            // a filled RMCPPingVersion give that ping version and enable the flag.
                            if (dt.Rows[0]["HTTPVersion"] != DBNull.Value && dt.Rows[0]["HTTPVersion"].ToString() != "")
                            {
                                vproversion = dt.Rows[0]["HTTPVersion"].ToString();
                                vproenabled = true;
                            }
                            else if (dt.Rows[0]["RMCPPingVersion"] != DBNull.Value && dt.Rows[0]["RMCPPingVersion"].ToString() != "")
                            {
                                vproversion = dt.Rows[0]["RMCPPingVersion"].ToString();
                                vproenabled = true;
                            }
                            // A URL is built only when a version was found and the asset has an IP
                            // address; otherwise vprourl keeps the caller's value.
                            if (vproenabled && dsAsset.Rows[0]["IP Address"] != DBNull.Value)
                            {
                                // The HTTPS column, read as a bool, picks both the scheme and the
                                // port of the URL.
                                if ((bool)dt.Rows[0]["HTTPS"])
                                {
                                    vprourl = "https://" + (string) dsAsset.Rows[0]["IP Address"] + ":16993";
                                }
                                else
                                {
                                    vprourl = "http://" + (string) dsAsset.Rows[0]["IP Address"] + ":16992";
                                }
                            }
                        }
                    }
                    else if (currentpage == "asp.asset_aspx")
                    {
                        // Lists this asset's own SNMP interfaces, ordered by interface index. Each
                        // interface is joined by its own MAC to the switch port where it was seen,
                        // and ifName and ifAlias prefer the switch port's values over the
                        // interface's own.
                        dsSNMPInterfaces = DB.ExecuteDataset("SELECT tblSNMPIfTypes.IfTypename, tblSNMPAssetMac.AssetMacAddress, tblSNMPAssetMac_1.IfIndex AS SwitchIfIndex, tblAssets_2.AssetName AS SwitchAssetname, \r\n                                               tblAssets_2.AssetID AS Switchassetid, tblSNMPInfo_1.IfIndex, tblSNMPInfo_1.Portname, tblSNMPInfo_1.IfDescription, tblSNMPInfo_1.IfType, tblSNMPInfo_1.Uplink, \r\n                                               tblSNMPInfo_1.IfMTU, tblSNMPInfo_1.IfSpeed, tblSNMPInfo_1.IfIPAddress, tblSNMPInfo_1.IfMask, tblSNMPInfo_1.IfMacaddress, tblSNMPInfo_1.IfAdminstatus, \r\n                                               tblSNMPInfo_1.IfOperstatus, tblSNMPAssetMac.LastSeen, tblSNMPInfo_1.Vlan, tblSNMPInfo.IfDescription AS descriptionpn, \r\n                                               coalesce(tblSNMPInfo.ifName, tblSNMPInfo_1.ifName) as ifName, coalesce(tblSNMPInfo.ifAlias, tblSNMPInfo_1.ifAlias) as ifAlias\r\n                                               FROM tblSNMPIfTypes RIGHT OUTER JOIN\r\n                                               tblSNMPAssetMac AS tblSNMPAssetMac_1 INNER JOIN\r\n                                               tblSNMPInfo ON tblSNMPAssetMac_1.IfIndex = tblSNMPInfo.IfIndex AND tblSNMPAssetMac_1.AssetID = tblSNMPInfo.AssetID LEFT OUTER JOIN\r\n                                               tblAssets AS tblAssets_2 ON tblSNMPAssetMac_1.AssetID = tblAssets_2.AssetID RIGHT OUTER JOIN\r\n                                               tblSNMPInfo AS tblSNMPInfo_1 ON tblSNMPAssetMac_1.AssetMacAddress = tblSNMPInfo_1.IfMacaddress ON \r\n                                               tblSNMPIfTypes.IfType = tblSNMPInfo_1.IfType LEFT OUTER JOIN\r\n                                               tblSNMPAssetMac ON tblSNMPInfo_1.IfIndex = tblSNMPAssetMac.IfIndex AND tblSNMPInfo_1.AssetID = tblSNMPAssetMac.AssetID\r\n                                               WHERE (tblSNMPInfo_1.AssetID = @assetid)\r\n                                               ORDER BY tblSNMPInfo_1.IfIndex", DB.NewDBParameter("@assetid", context.Request["AssetID"]));
                            // Lists the devices whose MACs were learned on this asset's ports. The
                            // final inner join to tsysAssetTypes drops MACs that do not resolve to
                            // a known asset with a type.
                            dsSNMPInterfaces2 = DB.ExecuteDataset("SELECT tblAssets.AssetID AS deviceassetid, tblAssets.AssetName AS deviceassetname, tblAssets.Assettype AS deviceassettype, \r\n                                                tsysAssetTypes.AssetTypeIcon16 AS deviceAssetTypeIcon16, tsysAssetTypes.AssetTypeIcon10 AS deviceAssetTypeIcon10, tblSNMPAssetMac.AssetMacAddress, \r\n                                                tblSNMPAssetMac.AssetID, tblSNMPAssetMac.IfIndex\r\n                                                FROM tblSNMPAssetMac LEFT OUTER JOIN\r\n                                                tblAssetMacAddress ON tblAssetMacAddress.Mac = tblSNMPAssetMac.AssetMacAddress LEFT OUTER JOIN\r\n                                                tblAssets ON tblAssetMacAddress.AssetID = tblAssets.AssetID INNER JOIN\r\n                                                tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype\r\n                                                WHERE (tblSNMPAssetMac.AssetID = @assetid) ORDER BY tblSNMPAssetMac.IfIndex ASC", DB.NewDBParameter("@assetid", context.Request["AssetID"]));
                        if (dsAsset.Rows[0]["Assettype"].ToString() == AssetType.Printer.ToString())
                        {
                            // Toner rows are loaded only for printers, ordered by tonernr.
                            dsToners = DB.ExecuteDataset("select * from tblcustdevprinter where assetid=@assetid order by tonernr", DB.NewDBParameter("@assetid", context.Request["AssetID"]));
                        }
                        // The virtual-host tables are skipped on the Free and Standard250 editions
                        // and then keep the caller's values.
                        if (User.Current().License.Edition != LicenseType.Free && User.Current().License.Edition != LicenseType.Standard250)
                        {
                            if (dsAsset.Rows[0]["Assettype"].ToString() == AssetType.Vmwareserver.ToString())
                            {
                                dsVmwareInfo = DB.ExecuteDataset("select * from tblvmwareinfo where assetid=@assetid", DB.NewDBParameter("@assetid", context.Request["AssetID"]));
                                dsVmwareDisk = DB.ExecuteDataset("select * from tblvmwaredisk where assetid=@assetid", DB.NewDBParameter("@assetid", context.Request["AssetID"]));
                                dsVmwareNetwork = DB.ExecuteDataset("SELECT tblSNMPAssetMac.IfIndex, tblAssets.AssetID AS Switchassetid, tblAssets.AssetName AS switchassetname, tblVmwareNetwork.MAC, \r\n                      tblVmwareNetwork.IPAddress, tblVmwareNetwork.Subnet, tblVmwareNetwork.Name, tblSNMPInfo.Portname, tblSNMPInfo.IfDescription, tblSNMPInfo.ifName, tblSNMPInfo.ifAlias, tblSNMPAssetMac.LastSeen\r\n                                                                        FROM tblVmwareNetwork \r\n                                                                        LEFT OUTER JOIN tblSNMPAssetMac ON tblVmwareNetwork.MAC = tblSNMPAssetMac.AssetMacAddress\r\n                                                                        LEFT OUTER JOIN tblAssets\r\n                                                                        LEFT OUTER JOIN tblSNMPInfo \r\n                                                                        ON tblAssets.AssetID = tblSNMPInfo.AssetID  \r\n                                                                        ON tblSNMPAssetMac.IfIndex = tblSNMPInfo.IfIndex AND tblSNMPAssetMac.AssetID = tblAssets.AssetID \r\nWHERE     (tblVmwareNetwork.AssetID = @assetid) ORDER BY tblVmwareNetwork.Name, tblSNMPAssetMac.LastSeen DESC", DB.NewDBParameter("@assetid", context.Request["AssetID"]));
                                // DISTINCT removes the duplicates produced by the network joins.
                                // The show column is 0 only for a row whose guest has more than
                                // one MAC and whose MAC matched no asset. For example, a guest
                                // with two MACs, one matched, yields a show=1 row and a show=0
                                // row. A guest with one unmatched MAC yields show=1.
                                dsVmwareGuest = DB.ExecuteDataset("SELECT DISTINCT tblVmwareGuest.Name, tblVmwareGuest.Memory, tblVmwareGuest.IsRunning, tblVmwareGuest.ToolsRunningStatus, \r\n                                                                        tblVmwareGuest.ToolsVersion, tblVmwareGuest.ToolsVersionStatus, tblVmwareGuest.ToolsStatus, tblAssets.AssetID AS GuestAssetID, \r\n                                                                        tsysAssetTypes.AssetTypeIcon16, tblAssets.Description, tblAssets.Domain, tblVmwareGuest.GuestID, \r\n                                                                        CASE WHEN GGG.cnt > 1 AND tblAssets.AssetID IS NULL THEN 0 ELSE 1 END AS show FROM tblVmwareGuest LEFT OUTER JOIN\r\n                                                                        tblVmwareGuestNetwork LEFT OUTER JOIN\r\n                                                                        tblAssetMacAddress ON tblVmwareGuestNetwork.MacAddress = tblAssetMacAddress.Mac LEFT OUTER JOIN\r\n                                                                        tsysAssetTypes RIGHT OUTER JOIN\r\n                                                                        tblAssets ON tsysAssetTypes.AssetType = tblAssets.Assettype ON tblAssetMacAddress.AssetID = tblAssets.AssetID ON \r\n                                                                        tblVmwareGuest.GuestID = tblVmwareGuestNetwork.GuestID LEFT OUTER JOIN\r\n                                                                            (SELECT     COUNT(MacAddress) AS cnt, GuestID\r\n                                                                            FROM          tblVmwareGuestNetwork AS tblVmwareGuestNetwork_1\r\n                                                                            GROUP BY GuestID) AS GGG ON GGG.GuestID = tblVmwareGuestNetwork.GuestID\r\n                                                                        WHERE     (tblVmwareGuest.AssetID = @assetid)\r\n                                                                        ORDER BY tblVmwareGuest.Name", DB.NewDBParameter("@assetid", context.Request["AssetID"]));
                            }
                        }
                        // Linux and Unix assets share one query. ipaddress is Ipv4, followed by "
                        // . " and Ipv6 when Ipv6 is present. Under SQL Server's default null
                        // concatenation, a null Ipv4 makes the whole expression null, so the
                        // filter drops that row. Rows with an empty or null MAC are dropped too.
                        if (dsAsset.Rows[0]["Assettype"].ToString() == AssetType.Linux.ToString() || dsAsset.Rows[0]["Assettype"].ToString() == AssetType.Unix.ToString())
                        {
                            dsLinuxNetwork = DB.ExecuteDataset("SELECT tblLinuxNetworkDetection.Name, tblLinuxNetworkDetection.Ipv4 + CASE WHEN tblLinuxNetworkDetection.Ipv6 IS NULL \r\n                                                 THEN '' ELSE ' . ' + tblLinuxNetworkDetection.Ipv6 END AS ipaddress, tblLinuxNetworkDetection.Subnetmask, tblLinuxNetworkDetection.Mac, \r\n                                                 tblAssets.AssetID AS SwitchAssetID, tblAssets.AssetName AS switchassetname, tblSNMPAssetMac.IfIndex, tblSNMPInfo.Portname, \r\n                        tblSNMPInfo.IfDescription, tblSNMPInfo.ifName, tblSNMPInfo.ifAlias, tblSNMPAssetMac.LastSeen\r\n                                                 FROM tblLinuxNetworkDetection LEFT OUTER JOIN\r\n                                                 tblSNMPAssetMac ON tblLinuxNetworkDetection.Mac = tblSNMPAssetMac.AssetMacAddress LEFT OUTER JOIN\r\n                                                 tblSNMPInfo ON tblSNMPAssetMac.AssetID = tblSNMPInfo.AssetID AND \r\n                                                 tblSNMPAssetMac.IfIndex = tblSNMPInfo.IfIndex LEFT OUTER JOIN\r\n                                                 tblAssets ON tblSNMPAssetMac.AssetID = tblAssets.AssetID\r\n                                                 WHERE (tblLinuxNetworkDetection.AssetID = @assetid) AND \r\n                                                 (NOT (tblLinuxNetworkDetection.Ipv4 + CASE WHEN tblLinuxNetworkDetection.Ipv6 IS NULL \r\n                                                 THEN '' ELSE ' . ' + tblLinuxNetworkDetection.Ipv6 END IS NULL)) AND (COALESCE (tblLinuxNetworkDetection.Mac, N'') <> '')\r\nORDER BY tblLinuxNetworkDetection.Name, tblSNMPAssetMac.LastSeen DESC", DB.NewDBParameter("@assetid", context.Request["AssetID"]));
                        }
                        else if (dsAsset.Rows[0]["Assettype"].ToString() == AssetType.Macintosh.ToString())
                        {
                            // Keeps only adapters that have both a non-empty Ipv4 and a non-empty
                            // MAC, with a null Ipv4 coalesced to an empty string first.
                            dsMacintoshNetwork = DB.ExecuteDataset("SELECT tblMacNetwork.Name, COALESCE (tblMacNetwork.Ipv4, N'') AS ipaddress, tblMacNetwork.Ipv4Mask AS Subnetmask, \r\n                                                     tblMacNetwork.Mac, tblMacNetwork.Gateway, tblAssets.AssetID AS SwitchAssetID, tblAssets.AssetName AS switchassetname, \r\n                        tblSNMPAssetMac.IfIndex, tblSNMPInfo.Portname, tblSNMPInfo.IfDescription, tblSNMPInfo.ifName, tblSNMPInfo.ifAlias, tblSNMPAssetMac.LastSeen\r\n                                                     FROM tblMacNetwork LEFT OUTER JOIN\r\n                                                     tblSNMPAssetMac ON tblMacNetwork.Mac = tblSNMPAssetMac.AssetMacAddress LEFT OUTER JOIN\r\n                                                     tblSNMPInfo ON tblSNMPAssetMac.AssetID = tblSNMPInfo.AssetID AND \r\n                                                     tblSNMPAssetMac.IfIndex = tblSNMPInfo.IfIndex LEFT OUTER JOIN\r\n                                                     tblAssets ON tblSNMPAssetMac.AssetID = tblAssets.AssetID\r\n                                                     WHERE (COALESCE (tblMacNetwork.Ipv4, N'') <> '') AND (tblMacNetwork.AssetID = @assetid) AND (COALESCE (tblMacNetwork.Mac, N'') <> '')\r\nORDER BY tblMacNetwork.Name, tblSNMPAssetMac.LastSeen DESC", DB.NewDBParameter("@assetid", context.Request["AssetID"]));
                        }
                        else if (dsSNMPInterfaces.Rows.Count == 0 && dsVmwareNetwork.Rows.Count==0)
                        {
                            dsOnlyIpAndMac = DB.ExecuteDataset("SELECT tblAssets.IPAddress, COALESCE (tblAssets.Mac, '') AS Mac, tblSNMPAssetMac.IfIndex, tblAssets_1.AssetID AS Switchassetid, \r\n                      tblAssets_1.AssetName AS switchassetname, tblSNMPInfo.Portname, tblSNMPInfo.IfDescription, tblSNMPInfo.ifName, tblSNMPInfo.ifAlias, tblSNMPAssetMac.LastSeen\r\n                                                 FROM tblSNMPAssetMac LEFT OUTER JOIN\r\n                                                 tblAssets AS tblAssets_1 ON tblSNMPAssetMac.AssetID = tblAssets_1.AssetID RIGHT OUTER JOIN\r\n                                                 tblAssets ON tblSNMPAssetMac.AssetMacAddress = tblAssets.Mac LEFT OUTER JOIN\r\n                                                 tblSNMPInfo ON tblAssets_1.AssetID = tblSNMPInfo.AssetID AND tblSNMPInfo.IfIndex = tblSNMPAssetMac.IfIndex\r\nWHERE     (COALESCE (tblAssets.Mac, '') <> '') AND (tblAssets.AssetID = @assetid) ORDER BY tblSNMPInfo.IfDescription, tblSNMPAssetMac.LastSeen DESC", DB.NewDBParameter("@assetid", context.Request["AssetID"]));
                        }
                    }
                    // The exclusions are checked in order: the domain exclusion is loaded only
                    // when no do-not-scan entry matched.
                    if (dsDoNotScan.Rows.Count == 0)
                    {
                        dsDomainExclude = DB.ExecuteDataset("SELECT * FROM tsysDomainExclude WHERE DomainName = @dom AND ServerName = @sn", DB.NewDBParameter("@dom", dsAsset.Rows[0]["Domain"].ToString()), DB.NewDBParameter("@sn", dsAsset.Rows[0]["Scanserver"].ToString()));
                    }
                    // The asset-type exclusion is loaded only when neither earlier check matched,
                    // so at most one level is freshly loaded and a later table may keep the
                    // caller's value.
                    if (dsDoNotScan.Rows.Count == 0 && dsDomainExclude.Rows.Count==0)
                    {
                        dsTypeExclude = DB.ExecuteDataset("SELECT * FROM tsysAssetTypeExclude WHERE AssetType = @type AND ServerName = @sn", DB.NewDBParameter("@type", dsAsset.Rows[0]["Assettype"].ToString()), DB.NewDBParameter("@sn", dsAsset.Rows[0]["Scanserver"].ToString()));
                    }
                }
                // Parent relations, where this asset is the child, leave out relation type 14,
                // which feeds location instead.
                dsAssetRelationsParents = DB.ExecuteDataset("SELECT tblAssetRelations.StartDate, tblAssetRelations.RelationID, tblAssetRelations.Comments, tblAssetRelations.ParentAssetID, tblAssets.AssetName AS ParentAssetName, tsysAssetTypes.AssetTypeIcon16 AS iconParent, tsysAssetRelationTypes.Name AS Type, tsysAssetRelationTypes.RelationTypeIcon16 AS iconType FROM tblAssets INNER JOIN tblAssetRelations ON tblAssets.AssetID = tblAssetRelations.ParentAssetID INNER JOIN tsysAssetTypes ON tblAssets.Assettype = tsysAssetTypes.AssetType INNER JOIN tsysAssetRelationTypes ON tblAssetRelations.Type = tsysAssetRelationTypes.RelationTypeID WHERE tblAssetRelations.ChildAssetID = @assetid AND tsysAssetRelationTypes.RelationTypeID <> 14", DB.NewDBParameter("@assetid", context.Request["AssetID"]));


                // Child relations are labelled with ReverseName and do not exclude type 14. They
                // are sorted by that label, then by child name in descending order.
                dsAssetRelationsChildren = DB.ExecuteDataset("SELECT tblAssetRelations.StartDate, tblAssetRelations.RelationID, tblAssetRelations.Comments, tblAssetRelations.ChildAssetID, tblAssets.AssetName AS ChildAssetName, tsysAssetTypes.AssetTypeIcon16 AS iconChild, tsysAssetRelationTypes.ReverseName AS Type, tsysAssetRelationTypes.RelationTypeIcon16 AS iconType FROM tblAssetRelations INNER JOIN tblAssets AS tblAssets ON tblAssetRelations.ChildAssetID = tblAssets.AssetID INNER JOIN tsysAssetTypes AS tsysAssetTypes ON tblAssets.Assettype = tsysAssetTypes.AssetType INNER JOIN tsysAssetRelationTypes ON tblAssetRelations.Type = tsysAssetRelationTypes.RelationTypeID WHERE tblAssetRelations.ParentAssetID = @assetid ORDER by tsysAssetRelationTypes.ReverseName ASC, tblAssets.AssetName DESC ", DB.NewDBParameter("@assetid", context.Request["AssetID"]));

                // The inner join to tblADusers drops user relations whose user has no matching row
                // in that table.
                dsUserRelations = DB.ExecuteDataset("SELECT tblAssetUserRelations.StartDate, tblAssetUserRelations.RelationID, tblAssetUserRelations.Comments, tblADusers.Name AS [User], tblAssetUserRelations.Username, tblAssetUserRelations.Userdomain, tsysAssetRelationTypes.Name AS Type, tsysAssetRelationTypes.RelationTypeIcon16 AS iconType FROM tblAssetUserRelations INNER JOIN tsysAssetRelationTypes ON tblAssetUserRelations.Type = tsysAssetRelationTypes.RelationTypeID INNER JOIN tblADusers ON tblAssetUserRelations.Username = tblADusers.Username AND tblAssetUserRelations.Userdomain = tblADusers.Userdomain WHERE tblAssetUserRelations.AssetID = @assetid ORDER BY tsysAssetRelationTypes.ReverseName ASC, tblADusers.Name", DB.NewDBParameter("@assetid", context.Request["AssetID"]));

                // Parents linked by relation type 14 with this asset as the child.
                location = DB.ExecuteDataset("SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssetRelations.RelationID FROM tblAssets INNER JOIN\r\n                                             tblAssetRelations ON tblAssets.AssetID = tblAssetRelations.ParentAssetID\r\n                                             WHERE (tblAssetRelations.Type = 14) AND (tblAssetRelations.ChildAssetID = @id)", DB.NewDBParameter("@id", context.Request["AssetID"]));
                // Loads up to 200 type-14 children of this asset with their posX and posY values.
                // Request lookups ignore key case, so "assetid" reads the same value as "AssetID".
                coordinates = DB.ExecuteDataset("SELECT TOP 200 tblAssets.AssetID, tblAssets.AssetName, tsysAssetTypes.AssetTypeIcon16 AS Icon, tblAssetRelations.posX, tblAssetRelations.posY, tblAssetRelations.RelationID\r\n                                                FROM tblAssetRelations INNER JOIN\r\n                                                tblAssets AS tblAssets_1 ON tblAssetRelations.ParentAssetID = tblAssets_1.AssetID INNER JOIN\r\n                                                tblAssets ON tblAssetRelations.ChildAssetID = tblAssets.AssetID INNER JOIN\r\n                                                tsysAssetTypes ON tblAssets.Assettype = tsysAssetTypes.AssetType\r\n                                                WHERE (tblAssetRelations.Type = 14) AND (tblAssets_1.AssetID = @assetid)", DB.NewDBParameter("@assetid", context.Request["assetid"]));
                if (context.Request["rid"] != null)
                {
                    // Gives the stored position of relation rid as "posX;posY"; for example, posX
                    // 120 and posY 45 give "120;45".
                    relationoffset = DB.ExecuteScalar("SELECT convert(nvarchar(10),posX) + ';' + convert(nvarchar(10),posY) AS [offset] FROM tblAssetRelations WHERE RelationID=@p1", DB.NewDBParameter("@p1", context.Request["rid"])).ToString();
                }

                // Merges three sets into one table: parent relations without type 14, child
                // relations labelled with ReverseName, and user relations. User rows carry isuser
                // 1, otherassetid 0 and an empty icon. Asset rows carry empty uname and udom.
                // UNION also removes rows that are identical across the sets.
                combinedrelations = DB.ExecuteDataset("SELECT tblAssetRelations.StartDate, tblAssets_1.AssetName AS assetname, '' AS uname, '' AS udom, tblAssetRelations.Comments, tblAssetRelations.ParentAssetID AS otherassetid, \r\n                                                      tsysAssetTypes_1.AssetTypeIcon16 AS icon, tsysAssetRelationTypes.Name AS Type, tsysAssetRelationTypes.RelationTypeIcon16 AS iconType, 0 AS isuser\r\n                                                      FROM tblAssets AS tblAssets_1 INNER JOIN\r\n                                                      tblAssetRelations ON tblAssets_1.AssetID = tblAssetRelations.ParentAssetID INNER JOIN\r\n                                                      tsysAssetTypes AS tsysAssetTypes_1 ON tblAssets_1.Assettype = tsysAssetTypes_1.AssetType INNER JOIN\r\n                                                      tsysAssetRelationTypes ON tblAssetRelations.Type = tsysAssetRelationTypes.RelationTypeID\r\n                                                      WHERE (tblAssetRelations.ChildAssetID = @assetid) AND (tsysAssetRelationTypes.RelationTypeID <> 14)\r\n                                                      UNION\r\n                                                      SELECT tblAssetRelations_1.StartDate, tblAssets.AssetName AS assetname, '' AS uname, '' AS udom, tblAssetRelations_1.Comments, tblAssetRelations_1.ChildAssetID AS otherassetid, \r\n                                                      tsysAssetTypes.AssetTypeIcon16 AS icon, tsysAssetRelationTypes_1.ReverseName AS Type, tsysAssetRelationTypes_1.RelationTypeIcon16 AS iconType, \r\n                                                      0 AS isuser\r\n                                                      FROM tblAssetRelations AS tblAssetRelations_1 INNER JOIN\r\n                                                      tblAssets AS tblAssets ON tblAssetRelations_1.ChildAssetID = tblAssets.AssetID INNER JOIN\r\n                                                      tsysAssetTypes AS tsysAssetTypes ON tblAssets.Assettype = tsysAssetTypes.AssetType INNER JOIN\r\n                                                      tsysAssetRelationTypes AS tsysAssetRelationTypes_1 ON tblAssetRelations_1.Type = tsysAssetRelationTypes_1.RelationTypeID\r\n                                                      WHERE (tblAssetRelations_1.ParentAssetID = @assetid)\r\n                                                      UNION\r\n                                                      SELECT tblAssetUserRelations.StartDate, tblADusers.Name AS assetname, tblAssetUserRelations.Username AS uname, tblAssetUserRelations.Userdomain AS udom, tblAssetUserRelations.Comments, \r\n                                                      0 AS otherassetid, '' AS icon, tsysAssetRelationTypes_2.Name AS Type, tsysAssetRelationTypes_2.RelationTypeIcon16 AS iconType, 1 AS isuser\r\n                                                      FROM tblAssetUserRelations INNER JOIN\r\n                                                      tsysAssetRelationTypes AS tsysAssetRelationTypes_2 ON tblAssetUserRelations.Type = tsysAssetRelationTypes_2.RelationTypeID INNER JOIN\r\n                                                      tblADusers ON tblAssetUserRelations.Username = tblADusers.Username AND tblAssetUserRelations.Userdomain = tblADusers.Userdomain\r\n                                                      WHERE (tblAssetUserRelations.AssetID = @assetid)", DB.NewDBParameter("@assetid", context.Request["assetid"]));

                // Sorting the DefaultView does not reorder the table's Rows, so ToTable copies the
                // rows in view order. For example, two rows with the same StartDate are then
                // ordered by Type and, if those match too, by assetname.
                DataView dv = combinedrelations.DefaultView;
                dv.Sort = "StartDate ASC, Type ASC, assetname ASC";
                combinedrelations = dv.ToTable();

            }
            else
            {
                // Without an AssetID the title is "Edit Asset" on any page, and apart from the
                // custom names every asset table keeps the caller's value.
                page.Header.Title = "Edit Asset";

                // Fills or reuses the same session cache as the AssetID branch, so whichever
                // branch runs first loads it.
                if (context.Session["DsCustomNames"] == null)
                {

                    dsCustomNames = DB.ExecuteDataset("select * from tsyscustomnames order by customname");
                    context.Session["DsCustomNames"] = dsCustomNames;
                }
                else
                {
                    dsCustomNames = (DataTable) context.Session["DsCustomNames"];
                }
            }
        }
    }
}
