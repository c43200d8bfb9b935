/*
 * Runs the load logic of the first-setup wizard page against the database through DB helper calls.
 * Every request first reads the first tsysASServers row into the caller's ref variables. On the
 * first GET it fills the form controls from that row and from the current user's date format.
 * While TsysConfig still marks the first run, it also registers a client script that calls a
 * remote JSON endpoint. On postback it encrypts and stores the posted global credentials, creates
 * the chosen domain, workgroup and IP range scanning rows, saves the date format and clears the
 * first-run flag. After each table change it stamps a matching tsysupdate column with the current
 * time.
 */
using System;
using System.Web;
using System.Data;
using System.Web.UI;

namespace GARTATRO.WS
{
    public static class Wizard
    {
        /// <summary>
        /// The ref arguments are outputs and are overwritten on every call from the server row. The
        /// checkboxes are read for their posted Checked state, while the IP range and credential
        /// values come straight from the raw request form.
        /// </summary>
        public static void Load(object sender, EventArgs e, ref string ServerName, ref string DNSDomainName, ref string NetbiosName
            , ref bool IsDomain, ref string Currentuser, System.Web.UI.WebControls.TextBox IPstart, System.Web.UI.WebControls.TextBox IPend, System.Web.UI.WebControls.Label lblDomain, System.Web.UI.WebControls.CheckBox ScanIP, System.Web.UI.WebControls.CheckBox ScanDom)
        {

            Page p = (Page)HttpContext.Current.Handler;
            HttpContext context = HttpContext.Current;

            // Rows[0] throws when tsysASServers is empty, and the bool cast below throws when
            // IsDomain is NULL, so one filled server row is a precondition.
            DataTable dt = DB.ExecuteDataset("SELECT TOP 1 * FROM tsysASServers");
            ServerName = dt.Rows[0]["Servername"].ToString();
            DNSDomainName = dt.Rows[0]["DNSName"].ToString();
            NetbiosName = dt.Rows[0]["DomainName"].ToString();
            IsDomain = (bool)dt.Rows[0]["IsDomain"];
            Currentuser = dt.Rows[0]["Currentuser"].ToString();

            string startIP = dt.Rows[0]["startIP"].ToString(); ;
            string endIP = dt.Rows[0]["endIP"].ToString(); ;

            // Initial GET: this branch only fills the form and never writes to the database.
            if (!p.IsPostBack)
            {
                bool firstrun = true;
                DataTable firstdt = DB.ExecuteDataset("SELECT TOP 1 Firstrun FROM TsysConfig");
                // TryParse overwrites the true initializer, so a value that does not parse, such
                // as NULL read as an empty string, leaves firstrun false and skips the script.
                bool.TryParse(firstdt.Rows[0]["Firstrun"].ToString(), out firstrun);
                if (firstrun)
                {
                    string intype = "0";
                    if (IsDomain)
                    {
                        intype = "1"; // domain
                    }
                    // intype is 1 for a domain server and 0 for a workgroup and is sent as the id
                    // query parameter; the final true argument makes ASP.NET wrap the script in
                    // script tags.
                    string script = "$.ajax( { type:'Get', dataType: 'jsonp', jsonpCallback: 'callback',url:'https://update.vendor.example/updatejson.aspx?id=" + intype + "&callback=?' })";
                    p.ClientScript.RegisterStartupScript(p.GetType(), "script", script, true);
                }


                IPstart.Text = startIP;
                IPend.Text = endIP;

                if (IsDomain)
                {
                    lblDomain.Text = "Enable scanning for <strong>" + DNSDomainName + "</strong>? (recommended)";
                }
                else
                {
                    lblDomain.Text = "Enable Workgroup scanning? (recommended)";
                }

                // The page must hold a RadioButtonList with ID dateformat, otherwise FindControl
                // yields null and setting SelectedValue throws.
                System.Web.UI.WebControls.RadioButtonList dateformat = (System.Web.UI.WebControls.RadioButtonList)p.FindControl("dateformat");

                // Maps the stored format string, with its slashes quoted as literals, to a radio
                // value; any other format selects 1, the day-first option.
                switch (User.Current().DateFormat)
                {
                    case "dd'/'MM'/'yyyy": { dateformat.SelectedValue = "1"; break; }
                    case "MM'/'dd'/'yyyy": { dateformat.SelectedValue = "2"; break; }
                    case "yyyy'-'MM'-'dd": { dateformat.SelectedValue = "3"; break; }
                    default: { dateformat.SelectedValue = "1"; break; }
                }
            }
            else
            {
                // Postback: values are read from the posted form, secrets go through
                // Password.Encrypt, and the results are written.
                string WinUsername = context.Request["WinUsername"] ?? "";

                if (WinUsername.Split('\\').Length < 2 && !WinUsername.Contains("@"))
                    WinUsername = (IsDomain ? DNSDomainName : ".") + "\\" + WinUsername;

                string WinPass = "";

                // An empty or missing password stays an empty string and is not encrypted.
                if ((context.Request["WinPass"] ?? "") != "")
                    WinPass = Password.Encrypt(context.Request["WinPass"]);

                // With the skip box checked, the Windows credential is saved under a fixed local
                // account name instead of the typed user, but the typed password is still stored.
                bool storeWMI = context.Request["chkWinskip"] == "on";
                // The SNMP community goes to Encrypt unconditionally, and the result is only saved
                // when it is not null.
                string SNMPcom = (Password.Encrypt(context.Request["SNMPcom"]));
                string SSHname = context.Request["SSHUsername"];

                string SSHpass = "";
                if (context.Request["SSHPass"] != "" && context.Request["SSHPass"] != null)
                    SSHpass = Password.Encrypt(context.Request["SSHPass"]);
                string VMwarename = context.Request["VMwareUsername"];

                string VMwarepass = "";
                if (context.Request["VMwarePass"] != "" && context.Request["VMwarePass"] != null)
                    VMwarepass = Password.Encrypt(context.Request["VMwarePass"]);

                bool ScanDomain = ScanDom.Checked;
                bool ScanIPrange = ScanIP.Checked;

                string txtIPstart = context.Request["IPstart"];
                string txtIPend = context.Request["IPend"];

                // Always true here, so every completed wizard enables warranty scanning on the
                // server row.
                bool _UseWarrantyScan = true; // default ON

                try
                {
                    // Updates the global Windows credential (Credtype 1). It shares one try with
                    // the SNMP update, so an exception here also skips the SNMP write, and the
                    // wizard carries on.
                    DB.ExecuteDataset("UPDATE TsysCredentials SET Username=@q2, Password=@q3 WHERE GlobalKey=1 AND Credtype = 1",
                        DB.NewDBParameter("@q2", (storeWMI ? ".\\lansweeperuser" : WinUsername)),
                        DB.NewDBParameter("@q3", WinPass)
                        );


                    if (SNMPcom != null)
                        DB.ExecuteDataset("UPDATE TsysCredentials SET Password=@q3 WHERE GlobalKey=1 AND Credtype=2 ", DB.NewDBParameter("@q3", SNMPcom));

                }
                catch (Exception ex) { }

                // SSH (CredType 3) and VMware (CredType 4) credentials are only written when a
                // username was posted; a blank password is then stored as an empty string.
                if (!string.IsNullOrEmpty(SSHname))
                {
                    try
                    {
                        DB.ExecuteDataset("UPDATE TsysCredentials SET Username=@q2, Password=@q3 WHERE GlobalKey = 1 AND CredType = 3",
                            DB.NewDBParameter("@q2", SSHname),
                            DB.NewDBParameter("@q3", SSHpass)
                            );
                    }
                    catch (Exception ex) { }
                }

                if (!string.IsNullOrEmpty(VMwarename))
                {
                    try
                    {
                        DB.ExecuteDataset("UPDATE TsysCredentials SET Username=@q2, Password=@q3 WHERE GlobalKey = 1 AND CredType = 4",
                            DB.NewDBParameter("@q2", VMwarename),
                            DB.NewDBParameter("@q3", VMwarepass)
                            );
                    }
                    catch (Exception ex) { }
                }

                #region create AD Scanning responsibility
                // Domain scanning on a domain server schedules an AD user scan that is enabled,
                // flagged to run now and active on all seven days.
                if (ScanDomain)
                {
                    if (IsDomain)
                    {
                        // These two statements sit outside any try, so an exception here stops the
                        // rest of the postback, including the Firstrun reset.
                        DB.ExecuteDataset("INSERT INTO tsysUserSchedule(Servername,Scantarget,Netbiosdomain,Enabled,ScanNow, Day1, Day2, Day3, Day4, Day5, Day6, Day7) VALUES(@server,@target,@netbios,1,1,1,1,1,1,1,1,1)",
                                            DB.NewDBParameter("@server", ServerName),
                                            DB.NewDBParameter("@target", General.ConvertDNSToADSI(DNSDomainName)),
                                            DB.NewDBParameter("@netbios", NetbiosName)
                                            );
                        DB.ExecuteDataset("UPDATE tsysupdate SET DomainUserScanning=getdate() WHERE Config=1");
                    }

                }
                #endregion

                #region create Win AS scanning responsibility
                if (ScanDomain)
                {
                    if (IsDomain)
                    {
                        try
                        {
                            // If this insert fails the exception is caught, and activescanning is
                            // still set on the server row below.
                            DB.ExecuteDataset("INSERT INTO tsysASDomains(Servername,Domainname,Netbiosname) VALUES(@q1,@q2,@q3)",
                                DB.NewDBParameter("@q1", ServerName),
                                DB.NewDBParameter("@q2", DNSDomainName),
                                DB.NewDBParameter("@q3", NetbiosName));
                            DB.ExecuteDataset("UPDATE tsysupdate SET AsDomains=getdate() WHERE Config=1");
                        }
                        catch (Exception ex) { }

                        DB.ExecuteNonQuery("UPDATE tsysASServers SET activescanning=1 WHERE Servername=@p1", DB.NewDBParameter("@p1", ServerName));
                        DB.ExecuteDataset("UPDATE tsysupdate SET AsServers=getdate() WHERE Config=1");
                    }
                }

                // Domain scanning on a workgroup server registers the NetBIOS name as a workgroup
                // instead.
                if (ScanDomain && !IsDomain)
                {
                    try
                    {
                        DB.ExecuteDataset("INSERT INTO tsysASWorkgroups(Servername, Workgroup) VALUES(@q1,@q2)",
                            DB.NewDBParameter("@q1", ServerName),
                            DB.NewDBParameter("@q2", NetbiosName));
                        DB.ExecuteDataset("UPDATE tsysupdate SET AsWorkgroups=getdate() WHERE Config=1");

                        DB.ExecuteNonQuery("UPDATE tsysASServers SET workgroupscanning=1 WHERE Servername=@p1", DB.NewDBParameter("@p1", ServerName));
                        DB.ExecuteDataset("UPDATE tsysupdate SET AsServers=getdate() WHERE Config=1");
                    }
                    catch (Exception ex) { }

                    // Repeated outside the try so workgroupscanning is still set when the insert
                    // above fails and skips the update inside the try.
                    DB.ExecuteNonQuery("UPDATE tsysASServers SET workgroupscanning=1 WHERE Servername=@p1", DB.NewDBParameter("@p1", ServerName));
                    DB.ExecuteDataset("UPDATE tsysupdate SET AsServers=getdate() WHERE Config=1");
                }
                #endregion

                // The range is written both onto the server row, with all seven day flags set, and
                // as a new enabled tsysIPScanRanges row; each part has its own try so one failing
                // does not block the other.
                if (ScanIPrange)
                {
                    // set ipstart and ip end in correct tables
                    try
                    {
                        DB.ExecuteDataset("UPDATE tsysASServers SET StartIP=@q2, EndIP=@q3, Day1rep=1, Day2rep=1, Day3rep=1, Day4rep=1, Day5rep=1, Day6rep=1, Day7rep=1 WHERE Servername=@q1",
                                DB.NewDBParameter("@q1", ServerName),
                                DB.NewDBParameter("@q2", txtIPstart),
                                DB.NewDBParameter("@q3", txtIPend)
                                );
                        DB.ExecuteDataset("UPDATE tsysupdate SET AsServers=getdate() WHERE Config=1");
                    }
                    catch (Exception ex) { }

                    try
                    {
                        // All seven days are enabled, each with run time 12:00 stored on the fixed
                        // date 1900-01-01.
                        DB.ExecuteDataset("INSERT INTO tsysIPScanRanges(Servername,Ipstart,Ipend,Enabled,Day1,Day2,Day3,Day4,Day5,Day6,Day7,Day1time,Day2time,Day3time,Day4time,Day5time,Day6time,Day7time) " +
                                                "VALUES(@q1,@q2,@q3,1,1,1,1,1,1,1,1,'1900-01-01 12:00:00.000','1900-01-01 12:00:00.000','1900-01-01 12:00:00.000','1900-01-01 12:00:00.000','1900-01-01 12:00:00.000','1900-01-01 12:00:00.000','1900-01-01 12:00:00.000')",
                                                            DB.NewDBParameter("@q1", ServerName),
                                                            DB.NewDBParameter("@q2", txtIPstart),
                                                            DB.NewDBParameter("@q3", txtIPend)
                                                            );
                        DB.ExecuteDataset("UPDATE tsysupdate SET IpScanRanges=getdate() WHERE Config=1");
                    }
                    catch (Exception ex) { }

                    // Requests an immediate IP scan; this is outside the tries, so an exception
                    // here propagates.
                    DB.ExecuteDataset("UPDATE tsysASServers SET IPscannow=1 WHERE Servername=@q1", DB.NewDBParameter("@q1", ServerName));
                    DB.ExecuteDataset("UPDATE tsysupdate SET AsServers=getdate() WHERE Config=1");

                }

                // From here on the steps run whatever was chosen above; the Credentials stamp
                // below has no WHERE, so it touches every tsysupdate row.
                DB.ExecuteDataset("UPDATE TsysConfig SET updatecheck=1");
                DB.ExecuteDataset("UPDATE tsysupdate SET TsysConfig=getdate() WHERE Config=1");
                DB.ExecuteDataset("UPDATE tsysupdate SET Credentials=getdate()");

                // Sets IPscannow again regardless of ScanIPrange, together with the warranty flag.
                DB.ExecuteDataset("UPDATE tsysASServers SET IPscannow=1, enableWarrantyScanning=@war WHERE Servername=@q1",
                    DB.NewDBParameter("@q1", ServerName),DB.NewDBParameter("@war",_UseWarrantyScan));
                DB.ExecuteDataset("UPDATE tsysupdate SET AsServers=getdate() WHERE Config=1");

                #region time configuration
                // Values 1, 2 and 3 map to day-first, month-first and year-first formats; any
                // other posted value, including null, is saved unchanged because the switch has no
                // default.
                string dateformat = context.Request["dateformat"];

                switch (dateformat)
                {
                    case "1": { dateformat = "dd/MM/yyyy"; break; }
                    case "2": { dateformat = "MM/dd/yyyy"; break; }
                    case "3": { dateformat = "yyyy-MM-dd"; break; }
                }

                WebUser w = User.Current();

                w.DateFormat = dateformat;
                // The format is saved both on the session user object and in the tsysWebUsers row
                // that has that user's PageID.
                DB.ExecuteNonQuery("UPDATE tsysWebUsers SET DateFormat=@format WHERE PageID=@pid", DB.NewDBParameter("@format", dateformat), DB.NewDBParameter("@pid", w.PageID));

                // Writes the changed user back into session state under Webuser.
                context.Session["Webuser"] = w;


                // With Firstrun cleared, the next GET skips the remote script.
                DB.ExecuteDataset("UPDATE TsysConfig SET Firstrun=0");
                context.Session["updatecheck"] = null;
                // In SQL Server, subtracting 10 from getdate() moves ten days back, so the stored
                // last check is ten days old.
                DB.ExecuteDataset("UPDATE tsysconfig SET LastUpdateCheck=getdate()-10");

                DB.ExecuteDataset("UPDATE tsysupdate SET TsysConfig=getdate() WHERE Config=1");


                #endregion
            }
        }
    }
}
