/*
 * Checks and loads rows of asset data into the asset tables. Each row is a string array with fixed
 * column positions. Validate walks every row after the first and trims the cells in place. It
 * checks each column against lookup tables and against earlier rows, then returns an HTML report.
 * Import walks the same rows and builds one unique key per asset. It inserts into tblAssets and
 * tblAssetCustom, follows with updates for IP, MAC, dates and locks, and queues each asset for a
 * scan. Import parses dates with the same rule Validate checks, so calling Validate first keeps
 * those parse calls from throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Net;

namespace GARTATRO.CF
{
    /// <summary>
    /// Stateless. Both public methods read the same column layout: 0 domain, 1 IPv4, 2 OS code, 3
    /// SP, 4 description, 5 asset type name, 6 asset name, 7 MAC, 8 memory, 9 processors, 10
    /// processor, 11 state name, 12 to 16 dates, 17 to 27 custom text fields, 28 scan server, 29 to
    /// 48 custom fields 1 to 20.
    /// </summary>
    public static class AssetImports
    {
        /// <summary>
        /// check is assets in list can be uploaded to GARTATRO
        /// </summary>
        public static string Validate(List<string[]> data)
        {
            int i;
            DateTime datetime;
            long l;
            // sErrors collects the full HTML report across all rows. errors is reset for each
            // non-empty row and holds only that row's messages.
            string sErrors = "", errors = "";

            // The lookup tables are read once before the loop, so every row is checked against the
            // same snapshot. dt0 holds OS codes, dt1 asset type names, dt2 existing assets for the
            // Windows name check, and dt3 state names.
            DataTable dt0 = DB.ExecuteDataset("SELECT OScode FROM tsysOS");
            DataTable dt1 = DB.ExecuteDataset("SELECT AssetType, AssetTypeName FROM tsysAssetTypes");
            DataTable dt2 = DB.ExecuteDataset("SELECT AssetUnique, AssetName, Domain, Mac, IPAddress FROM tblAssets");
            DataTable dt3 = DB.ExecuteDataset("SELECT State, Statename FROM tblstate");

            // err marks that at least one row produced a message or an exception occurred; it
            // decides whether the success text replaces sErrors.
            bool err = false;
            // These lists remember values from earlier rows in this call, so duplicates inside the
            // upload itself are caught. assetNames holds DOMAIN\NAME strings, assetMacs holds
            // uppercase MACs, and assetIps holds IPv4 strings as entered.
            List<string> assetNames = new List<string>();
            List<string> assetMacs = new List<string>();
            List<string> assetIps = new List<string>();
            try
            {
                // Starting at index 1 means the first row of data is never validated.
                for (i = 1; i < data.Count; i++)
                {
                    bool EmptyRow = true;
                    for (int j = 0; j < data[i].Length; j++)
                    {
                        // Trimming writes back into the caller's arrays, so Import later sees the
                        // same trimmed values.
                        data[i][j] = data[i][j].Trim();
                        // Columns 2, 5 and 11 are trimmed but ignored when deciding emptiness. A
                        // row holding only an OS code, an asset type and a state therefore counts
                        // as empty and is skipped without messages.
                        switch (j)
                        {
                            case 2: continue;
                            case 5: continue;
                            case 11: continue;
                        }
                        if (data[i][j] != "") { EmptyRow = false; }
                    }
                    if (!EmptyRow)
                    {
                        errors = "";
                        //CHECK 0
                        if (data[i][0] == "" && data[i][5] == "Windows")
                        {
                            // A Windows row needs a domain because its duplicate checks here, and
                            // its key in Import, are built as DOMAIN\NAME.
                            errors += "<span style=\"margin-left:10px;\">Domain name cannot be empty when assettype is Windows.</span>";
                        }

                        //CHECK 1
                        if (data[i][1] != "")
                        {
                            // proceed tracks whether the IP has passed every check so far. It
                            // gates both the database lookup and adding the address to assetIps.
                            bool proceed = true;
                            // RegexValidation.IPv4 decides the format. An invalid address gets one
                            // message and skips the duplicate checks.
                            if (!RegexValidation.IPv4(data[i][1]))
                            {
                                errors += "<span style=\"margin-left:10px;\">Invalid IPv4 address entered. <b>(" + WebUtility.HtmlEncode(data[i][1]) + ")</b></span>"; proceed = false;
                            }
                            else if (data[i][5] != "Windows" && data[i][7] == "")
                            {
                                // IP uniqueness is enforced only for non-Windows rows without a
                                // MAC, since those are the rows Import keys by their IP address.
                                foreach (string s in assetIps)
                                {
                                    if (s == data[i][1])
                                    {
                                        errors += "<span style=\"margin-left:10px;\">This IP4 address appears more than once in this list. <b>(" + WebUtility.HtmlEncode(data[i][1]) + ")</b></span>"; proceed = false;
                                        break;
                                    }
                                }

                                if (proceed)
                                {
                                    string q = "SELECT AssetUnique FROM tblAssets WHERE AssetUnique=@p1";
                                    if (DB.ExecuteDataset(q, DB.NewDBParameter("@p1", data[i][1] + "\\1")).Rows.Count > 0)
                                    {
                                        errors += "<span style=\"margin-left:10px;\">This IP4 address is already in use. <b>(" + WebUtility.HtmlEncode(data[i][1]) + ")</b></span>"; proceed = false;
                                    }
                                }
                            }

                            if (data[i][5] != "Windows" && data[i][7] == "")
                            {
                                // Only an address that passed every check is remembered, so
                                // assetIps holds each accepted address once.
                                if (proceed) { assetIps.Add(data[i][1]); }
                            }
                        }

                        //CHECK 2
                        bool i2 = (data[i][2] != "");
                        if (i2)
                        {
                            // OS codes must match tsysOS.OScode exactly, including case. An empty
                            // code skips this check.
                            foreach (DataRow r in dt0.Rows)
                            {
                                if (data[i][2] == r["OScode"].ToString()) { i2 = false; break; }
                            }
                        }

                        if (i2) { errors += "<span style=\"margin-left:10px;\">Invalid OS code. <b>(" + WebUtility.HtmlEncode(data[i][2]) + ")</b></span>"; }

                        //CHECK 5
                        if (data[i][5] == "")
                        {
                            errors += "<span style=\"margin-left:10px;\">Asset type is required.</span>";
                        }
                        else
                        {
                            // i5 stays true until a case-sensitive match on AssetTypeName is
                            // found. An unmatched name adds a message.
                            bool i5 = true;
                            int assetType = 0;
                            foreach (DataRow r in dt1.Rows)
                            {
                                if (data[i][5] == r["AssetTypeName"].ToString()) { i5 = false; break; }
                                assetType++;
                            }

                            if (i5) { errors += "<span style=\"margin-left:10px;\">Asset type not found. <b>(" + WebUtility.HtmlEncode(data[i][5]) + ")</b></span>"; }
                        }

                        //CHECK 6
                        bool proceedToCheckMac = true;
                        // proceedToCheckMac is cleared by a missing name or a duplicate Windows
                        // name. It only gates adding the name to assetNames, not the MAC check
                        // below.
                        if (data[i][6] == "")
                        {
                            errors += "<span style=\"margin-left:10px;\">Asset name is required.</span>"; proceedToCheckMac = false;
                        }
                        else if (data[i][5] == "Windows")
                        {
                            // The name is appended before the scan. The loop stops one short of
                            // the end so the entry just added is not compared with itself.
                            assetNames.Add(data[i][0] + "\\" + data[i][6]);
                            for (int r = 0; r < assetNames.Count - 1; r++)
                            {
                                // Windows names compare case-insensitively, so CORP\pc1 matches
                                // corp\PC1.
                                if ((data[i][0] + "\\" + data[i][6]).ToLower() == assetNames[r].ToLower())
                                {
                                    errors += "<span style=\"margin-left:10px;\">Windows asset name already in this list. <b>(" + WebUtility.HtmlEncode(data[i][0] + "\\" + data[i][6]) + ")</b></span>"; proceedToCheckMac = false;
                                    break;
                                }
                            }

                            //check if already exists in db
                            for (int r = 0; r < dt2.Rows.Count; r++)
                            {
                                // Existing assets are matched on Domain\AssetName from the dt2
                                // snapshot, also ignoring case.
                                if ((dt2.Rows[r]["Domain"].ToString() + "\\" + dt2.Rows[r]["AssetName"].ToString()).ToLower() == (data[i][0] + "\\" + data[i][6]).ToLower())
                                {
                                    errors += "<span style=\"margin-left:10px;\">Windows asset name already found in the database. <b>(" + WebUtility.HtmlEncode(data[i][0] + "\\" + data[i][6]) + ")</b></span>"; proceedToCheckMac = false;
                                    break;
                                }
                            }
                        }

                        //add windows name to list if no error
                        if (proceedToCheckMac && data[i][5] == "Windows") { assetNames.Add(data[i][0] + "\\" + data[i][6]); }

                        //CHECK FOR MAC
                        if (data[i][7] != "")
                        {
                            bool proceed = true; ;
                            // MACs are compared and stored in uppercase, so hex digits typed in
                            // lower or upper case count as the same address.
                            if (!RegexValidation.MAC(data[i][7]))
                            {
                                errors += "<span style=\"margin-left:10px;\">Invalid MAC address entered. <b>(" + WebUtility.HtmlEncode(data[i][7].ToUpper()) + ")</b></span>"; proceed = false;
                            }
                            else if (data[i][5] != "Windows")
                            {
                                // As with IPs, duplicates within the list and in the database are
                                // rejected only for non-Windows rows, since those are the rows
                                // Import can key by MAC.
                                foreach (string s in assetMacs)
                                {
                                    if (s == data[i][7].ToUpper())
                                    {
                                        errors += "<span style=\"margin-left:10px;\">This MAC address appears more than once in this list. <b>(" + WebUtility.HtmlEncode(data[i][7].ToUpper()) + ")</b></span>"; proceed = false;
                                        break;
                                    }
                                }

                                if (proceed)
                                {
                                    string q = "SELECT AssetUnique FROM tblAssets WHERE AssetUnique=@p1";
                                    // A non-Windows asset keyed by MAC stores the uppercase MAC
                                    // itself as AssetUnique.
                                    if (DB.ExecuteDataset(q, DB.NewDBParameter("@p1", data[i][7].ToUpper())).Rows.Count > 0)
                                    {
                                        errors += "<span style=\"margin-left:10px;\">This MAC address is already in use. <b>(" + WebUtility.HtmlEncode(data[i][7].ToUpper()) + ")</b></span>"; proceed = false;
                                    }
                                }
                            }

                            // An accepted MAC is remembered for later rows only on non-Windows
                            // rows, which are the only rows checked for MAC duplicates.
                            if (proceed && data[i][5] != "Windows") { assetMacs.Add(data[i][7].ToUpper()); }
                        }

                        //CHECK 8
                        if (data[i][8] != "" && !long.TryParse(data[i][8], out l)) { errors += "<span style=\"margin-left:10px;\">Memory value needs to be numeric. <b>(" + WebUtility.HtmlEncode(data[i][8]) + ")</b></span>"; }

                        //CHECK 9
                        if (data[i][9] != "" && !long.TryParse(data[i][9], out l)) { errors += "<span style=\"margin-left:10px;\">Nr of processors value needs to be numeric. <b>(" + WebUtility.HtmlEncode(data[i][9]) + ")</b></span>"; }

                        //CHECK 11
                        if (data[i][11] == "")
                        {
                            errors += "<span style=\"margin-left:10px;\">State is required.</span>";
                        }
                        else
                        {
                            bool i11 = false;
                            // State names must match tblstate.Statename exactly.
                            foreach (DataRow r in dt3.Rows)
                            {
                                if (data[i][11] == r["Statename"].ToString()) { i11 = true; break; }
                            }

                            if (!i11) { errors += "<span style=\"margin-left:10px;\">Invalid state. <b>(" + WebUtility.HtmlEncode(data[i][11]) + ")</b></span>"; }
                        }

                        //CHECK 12,13,14,15,16
                        if (data[i][12] != "" && !DateTime.TryParseExact(data[i][12], User.Current().DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out datetime)) { errors += "<span style=\"margin-left:10px;\">Purchase date invalid. <b>(" + WebUtility.HtmlEncode(data[i][12]) + ")</b></span>"; }
                        // Each date column is optional. When present, it must match the current
                        // user's DateFormat exactly under the invariant culture, which is the same
                        // rule Import's ParseExact calls apply.
                        if (data[i][13] != "" && !DateTime.TryParseExact(data[i][13], User.Current().DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out datetime)) { errors += "<span style=\"margin-left:10px;\">Warranty date invalid. <b>(" + WebUtility.HtmlEncode(data[i][13]) + ")</b></span>"; }
                        if (data[i][14] != "" && !DateTime.TryParseExact(data[i][14], User.Current().DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out datetime)) { errors += "<span style=\"margin-left:10px;\">Last patched date invalid. <b>(" + WebUtility.HtmlEncode(data[i][14]) + ")</b></span>"; }
                        if (data[i][15] != "" && !DateTime.TryParseExact(data[i][15], User.Current().DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out datetime)) { errors += "<span style=\"margin-left:10px;\">Last full backup date invalid. <b>(" + WebUtility.HtmlEncode(data[i][15]) + ")</b></span>"; }
                        if (data[i][16] != "" && !DateTime.TryParseExact(data[i][16], User.Current().DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out datetime)) { errors += "<span style=\"margin-left:10px;\">Last full image date invalid. <b>(" + WebUtility.HtmlEncode(data[i][16]) + ")</b></span>"; }

                        // Column 28 is read for every non-empty row, so each row needs at least 29
                        // cells or the index throws into the catch below. A blank scan server is
                        // allowed; Import then picks one.
                        if (data[i][28] != "")
                        {
                            string q = "SELECT Servername FROM tsysASServers WHERE servername = @p1";
                            if (DB.ExecuteDataset(q, DB.NewDBParameter("@p1", data[i][28])).Rows.Count == 0)
                            {
                                errors += "<span style=\"margin-left:10px;\">Scanserver not found in the database. Please enter the name of an existing scanning server or leave the scanserver field blank. <b>(" + WebUtility.HtmlEncode(data[i][28]) + ")</b></span>";
                            }
                        }

                        // The reported row number is i + 1, so data[1] appears as Row 2, counting
                        // the skipped first row.
                        if (errors != "")
                        {
                            err = true;
                            sErrors += "<span style=\"color:red\">Row " + (i + 1) + " has some errors:";
                            sErrors += errors;
                            sErrors += "</span>";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception replaces the whole report with its message, dropping the row
                // errors gathered so far.
                err = true;
                sErrors = ex.Message;
            }

            //if no errors
            if (!err)
            {
                // The fixed success text is returned only when no row produced a message and
                // nothing threw.
                sErrors = "Everything checked out.";
            }

            return sErrors;
        }

        /// <summary>
        /// Import assets
        /// </summary>
        public static bool Import(List<string[]> data)
        {
            // Writes each non-empty row as one asset across several tables and returns false on
            // the first exception. Rows written before that point are not undone here, because
            // this method opens no transaction.
            string q;
            int i, ii;

            try
            {
                // Uses the same row range as Validate: index 0 is skipped.
                for (i = 1; i < data.Count; i++)
                {
                    // The column and value lists are left open so optional columns can be appended
                    // before both are closed. Uptime is always inserted as NULL.
                    string insertColumns = "INSERT INTO tblAssets (Scanserver, Domain, OScode, Description, AssetType, AssetName, Memory, Processor, AssetUnique, SiteID, Firstseen, Lastseen, Lasttried, Uptime";
                    string insertValues = "VALUES (@scanserver, @domain, @OScode, @description, @assetType, @assetName, @memory, @processor, @assetUnique, @siteID, @firstSeen, @lastSeen, @lastTried, NULL";

                    // id receives the new asset's id from ExecuteInsert and keys every later
                    // update and insert for the row.
                    int id = 0;

                    int j = 0;

                    int i2;

                    //make sure the row is empty
                    bool EmptyRow = true;
                    // Same trim-and-emptiness rule as Validate: columns 2, 5 and 11 alone do not
                    // make a row non-empty.
                    for (i2 = 0; i2 < data[i].Length; i2++)
                    {
                        data[i][i2] = data[i][i2].Trim();
                        switch (i2)
                        {
                            case 2: continue;
                            case 5: continue;
                            case 11: continue;
                        }
                        if (data[i][i2] != "") { EmptyRow = false; }
                    }
                    if (!EmptyRow)
                    {
                        string assetID = "";
                        // The asset type is compared case-insensitively here, so WINDOWS or
                        // windows also gets the domain-based key.
                        if (data[i][5].ToLower() == "windows")
                        {
                            //windows AssetID is DOMAIN\COMPUTERNAME\1
                            assetID = data[i][0] + "\\" + data[i][6] + "\\1";
                        }
                        else
                        {
                            // Non-Windows keys are chosen in this order: the uppercase MAC if no
                            // asset already has it as AssetUnique, else the IP plus \1 if that is
                            // free, else a new GUID.
                            if (data[i][7] != "")
                            {
                                //mac address AssetID same as mac address
                                string q2 = "SELECT AssetID FROM tblAssets WHERE AssetUnique = @p1";
                                // A MAC already used as another asset's AssetUnique is passed over
                                // rather than rejected, falling through to the IP or GUID key.
                                if (DB.ExecuteDataset(q2, DB.NewDBParameter("@p1", data[i][7].ToUpper())).Rows.Count == 0)
                                {
                                    assetID = data[i][7].ToUpper();
                                }
                            }

                            if (assetID == "" && data[i][1] != "")
                            {
                                //ip address AssetID is ip address with PortNr at the end (default is 1)
                                string q2 = "SELECT AssetID FROM tblAssets WHERE AssetUnique = @p1";
                                if (DB.ExecuteDataset(q2, DB.NewDBParameter("@p1", data[i][1] + "\\1")).Rows.Count == 0)
                                {
                                    assetID = data[i][1] + "\\1";
                                }
                            }

                            //everything else AssetID is a GUID
                            if (assetID == "") { assetID = Guid.NewGuid().ToString(); }
                        }

                        #region get assettype id
                        // Asset types and states are read again for every row. An unmatched name
                        // leaves assetType at -1; an unmatched state leaves s at 1.
                        q = "SELECT AssetType, AssetTypeName FROM tsysAssetTypes";
                        DataTable dt1 = DB.ExecuteDataset(q);
                        int assetType = -1;
                        foreach (DataRow r in dt1.Rows)
                        {
                            if (r["AssetTypeName"].ToString() == data[i][5])
                            {
                                // int.Parse throws on a non-numeric AssetType value, which ends
                                // the import through the catch.
                                assetType = int.Parse(r["AssetType"].ToString());
                                break;
                            }
                        }
                        #endregion

                        #region get state id
                        q = "SELECT State, Statename FROM tblstate";
                        DataTable dt2 = DB.ExecuteDataset(q);
                        int s = 1;
                        foreach (DataRow r in dt2.Rows)
                        {
                            if (r["Statename"].ToString() == data[i][11])
                            {
                                s = int.Parse(r["State"].ToString());
                                break;
                            }
                        }
                        #endregion

                        // Memory is parsed as an int. A blank or unparsable value leaves m at 0,
                        // which is stored as NULL below.
                        int m = 0;
                        int.TryParse(data[i][8].ToString(), out m);

                        List<object> insertParameters = new List<object>();
                        // SP and NrProcessors are added only when present, and they must be
                        // appended before the closing parentheses added on the next lines.
                        if (data[i][3].ToString() != "") { insertColumns += ",SP"; insertValues += ",@sp"; insertParameters.Add(DB.NewDBParameter("@sp", data[i][3].ToString())); }
                        if (data[i][9].ToString() != "") { insertColumns += ",NrProcessors"; insertValues += ",@nrProcessors"; insertParameters.Add(DB.NewDBParameter("@nrProcessors", data[i][9].ToString())); }

                        insertColumns += ")";
                        insertValues += ")";
                        var OScode = DB.NewDBParameter("@OScode", data[i][2]);
                        // An OS code of exactly 0 is stored as NULL. Any other value, including
                        // empty, is passed through unchanged.
                        if (data[i][2] == "0") { OScode = DB.NewDBParameter("@OScode", DBNull.Value); }

                        var memory = DB.NewDBParameter("@memory", m);
                        if (m == 0) { memory = DB.NewDBParameter("@memory", DBNull.Value); }

                        var domain = DB.NewDBParameter("@domain", data[i][0]);
                        // Blank domain, description and processor cells become NULL rather than
                        // empty strings.
                        if (data[i][0] == "") { domain = DB.NewDBParameter("@domain", DBNull.Value); }

                        var description = DB.NewDBParameter("@description", data[i][4]);
                        if (data[i][4] == "") { description = DB.NewDBParameter("@description", DBNull.Value); }

                        var processor = DB.NewDBParameter("@processor", data[i][10]);
                        if (data[i][10] == "") { processor = DB.NewDBParameter("@processor", DBNull.Value); }

                        string asql = insertColumns + insertValues;
                        // When column 28 is blank, the scan server defaults to the first row of
                        // tsysASServers. An empty server table throws on Rows[0].
                        insertParameters.AddRange(new object[] {
                            domain,
                            OScode,
                            description,
                            DB.NewDBParameter("@assetType", assetType),
                            DB.NewDBParameter("@assetName", data[i][6]),
                            memory,
                            processor,
                            DB.NewDBParameter("@assetUnique", assetID),
                            DB.NewDBParameter("@siteID", 1),
                            DB.NewDBParameter("@firstSeen", DateTime.Now),
                            DB.NewDBParameter("@lastSeen", DateTime.Now),
                            DB.NewDBParameter("@lastTried", DateTime.Now),
                            DB.NewDBParameter("@scanserver", data[i][28].ToString() == "" ? DB.ExecuteDataset("SELECT TOP 1 Servername FROM tsysASServers").Rows[0][0].ToString() : data[i][28].ToString()) });
                        // The new asset's id comes back through id and is needed by every
                        // statement below.
                        DB.ExecuteInsert(asql, out id, insertParameters.ToArray());

                        if (data[i][1] != "")
                        {
                            //ip
                            string[] octects = data[i][1].Split('.');
                            for (ii = 0; ii < octects.Length; ii++)
                            {
                                if (octects[ii].Length == 1) { octects[ii] = "00" + octects[ii]; }
                                if (octects[ii].Length == 2) { octects[ii] = "0" + octects[ii]; }
                            }

                            string q1 = "UPDATE tblAssets SET IPAddress=@p1, IPNumeric=@p2 WHERE AssetID=@p3";
                            DB.ExecuteNonQuery(q1,
                                DB.NewDBParameter("@p1", data[i][1]),
                                DB.NewDBParameter("@p2", octects[0] + octects[1] + octects[2] + octects[3]),
                                DB.NewDBParameter("@p3", id));
                        }

                        if (data[i][7] != "")
                        {
                            //mac
                            string q1 = "UPDATE tblAssets SET Mac=@p1 WHERE AssetID=@p2";
                            DB.ExecuteNonQuery(q1,
                                DB.NewDBParameter("@p1", data[i][7].ToUpper()),
                                DB.NewDBParameter("@p2", id));
                        }

                        // Every imported asset is linked to asset group 0.
                        string q3 = "INSERT tblAssetGroupLink (AssetID, AssetGroupID) VALUES (@p1, 0)";
                        DB.ExecuteNonQuery(q3, DB.NewDBParameter("@p1", id));

                        //asset custom
                        List<IDbDataParameter> parameters = new List<IDbDataParameter>();
                        // Columns 17 to 27 map, in order, to the fixed tblAssetCustom text fields,
                        // with blanks stored as NULL.
                        if (data[i][17] != "")
                        {
                            parameters.Add(DB.NewDBParameter("@orderNumber", data[i][17]));
                        }
                        else
                        {
                            parameters.Add(DB.NewDBParameter("@orderNumber", DBNull.Value));
                        }
                        if (data[i][18] != "")
                        {
                            parameters.Add(DB.NewDBParameter("@comments", data[i][18]));
                        }
                        else
                        {
                            parameters.Add(DB.NewDBParameter("@comments", DBNull.Value));
                        }
                        if (data[i][19] != "")
                        {
                            parameters.Add(DB.NewDBParameter("@location", data[i][19]));
                        }
                        else
                        {
                            parameters.Add(DB.NewDBParameter("@location", DBNull.Value));
                        }
                        if (data[i][20] != "")
                        {
                            parameters.Add(DB.NewDBParameter("@building", data[i][20]));
                        }
                        else
                        {
                            parameters.Add(DB.NewDBParameter("@building", DBNull.Value));
                        }
                        if (data[i][21] != "")
                        {
                            parameters.Add(DB.NewDBParameter("@department", data[i][21]));
                        }
                        else
                        {
                            parameters.Add(DB.NewDBParameter("@department", DBNull.Value));
                        }
                        if (data[i][22] != "")
                        {
                            parameters.Add(DB.NewDBParameter("@branchoffice", data[i][22]));
                        }
                        else
                        {
                            parameters.Add(DB.NewDBParameter("@branchoffice", DBNull.Value));
                        }
                        if (data[i][23] != "")
                        {
                            parameters.Add(DB.NewDBParameter("@barCode", data[i][23]));
                        }
                        else
                        {
                            parameters.Add(DB.NewDBParameter("@barCode", DBNull.Value));
                        }
                        if (data[i][24] != "")
                        {
                            parameters.Add(DB.NewDBParameter("@manufacturer", data[i][24]));
                        }
                        else
                        {
                            parameters.Add(DB.NewDBParameter("@manufacturer", DBNull.Value));
                        }
                        if (data[i][25] != "")
                        {
                            parameters.Add(DB.NewDBParameter("@contact", data[i][25]));
                        }
                        else
                        {
                            parameters.Add(DB.NewDBParameter("@contact", DBNull.Value));
                        }
                        if (data[i][26] != "")
                        {
                            parameters.Add(DB.NewDBParameter("@model", data[i][26]));
                        }
                        else
                        {
                            parameters.Add(DB.NewDBParameter("@model", DBNull.Value));
                        }
                        if (data[i][27] != "")
                        {
                            parameters.Add(DB.NewDBParameter("@serialnumber", data[i][27]));
                        }
                        else
                        {
                            parameters.Add(DB.NewDBParameter("@serialnumber", DBNull.Value));
                        }

                        #region custom 1-20
                        // Custom field types come from tsysCustomNames, sorted by the two
                        // characters starting at position 6 of Customname. Row a-1 supplies the
                        // type of custom field a, so the table needs a row for every custom column
                        // present in the data.
                        string sql = "SELECT Type, SUBSTRING(Customname, 6, 2) AS a FROM tsysCustomNames ORDER BY a";
                        DataTable dt = DB.ExecuteDataset(sql);
                        int a = 1;
                        // Data columns 29 to 48 feed @custom1 to @custom20. Columns missing from a
                        // short row become NULL.
                        for (int iii = 29; iii < 49; iii++)
                        {
                            if (data[i].Length > iii)
                            {
                                string type = dt.Rows[a - 1]["Type"].ToString();

                                // Type 3 keeps the text and turns a blank into no. Type 2 passes a
                                // non-blank cell through ParseDate and stores its ToString: a
                                // current-culture date text, or the empty text of DBNull when
                                // parsing fails. Any other type keeps the text, with a blank
                                // stored as an empty string.
                                var vl = data[i][iii] != "" ? (type == "3" ? data[i][iii] : (type == "2" ?
                                    ParseDate(data[i][iii]).ToString() : data[i][iii])) : (type == "3" ? "no" : "");

                                parameters.Add(DB.NewDBParameter("@custom" + a, vl));
                            }
                            else
                            {
                                parameters.Add(DB.NewDBParameter("@custom" + a, DBNull.Value));
                            }

                            a++;
                        }
                        #endregion

                        // The asset id, the state and a change time complete the tblAssetCustom
                        // insert parameters.
                        parameters.Add(DB.NewDBParameter("@assetID", id));
                        parameters.Add(DB.NewDBParameter("@state", s));
                        parameters.Add(DB.NewDBParameter("@lastchanged", DateTime.Now));

                        q = "INSERT INTO tblAssetCustom (AssetID, State, OrderNumber, Comments, Location, Building, Department, Branchoffice, BarCode, Manufacturer, Contact, Model, Serialnumber, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, Custom7, Custom8, Custom9, Custom10, Custom11, Custom12, Custom13, Custom14, Custom15, Custom16, Custom17, Custom18, Custom19, Custom20, Lastchanged)VALUES (@assetID, @state, @orderNumber, @comments, @location, @building, @department, @branchoffice, @barCode, @manufacturer, @contact, @model, @serialnumber, @custom1, @custom2, @custom3, @custom4, @custom5, @custom6, @custom7, @custom8, @custom9, @custom10, @custom11, @custom12, @custom13, @custom14, @custom15, @custom16, @custom17, @custom18, @custom19, @custom20, @lastchanged)";
                        DB.ExecuteInsert(q, out j, parameters.ToArray());

                        //purchase date
                        if (data[i][12].ToString() != "")
                        {
                            // Dates are written by separate updates after the insert. ParseExact
                            // throws on a value that does not fit the user's DateFormat, which
                            // ends the import.
                            q = "UPDATE tblAssetCustom SET PurchaseDate=@date WHERE AssetID=@id";
                            DB.ExecuteScalar(q,
                                DB.NewDBParameter("@date", DateTime.ParseExact(data[i][12], User.Current().DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None)),
                                DB.NewDBParameter("@id", id));
                        }

                        //warranty date
                        if (data[i][13].ToString() != "")
                        {
                            q = "UPDATE tblAssetCustom SET WarrantyDate=@date WHERE AssetID=@id";
                            DB.ExecuteScalar(q,
                                DB.NewDBParameter("@date", DateTime.ParseExact(data[i][13], User.Current().DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None)),
                                DB.NewDBParameter("@id", id));
                        }

                        //last patched
                        if (data[i][14].ToString() != "")
                        {
                            q = "UPDATE tblAssetCustom SET LastPatched=@date WHERE AssetID=@id";
                            DB.ExecuteScalar(q,
                                DB.NewDBParameter("@date", DateTime.ParseExact(data[i][14], User.Current().DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None)),
                                DB.NewDBParameter("@id", id));
                        }

                        //last full backup
                        if (data[i][15].ToString() != "")
                        {
                            q = "UPDATE tblAssetCustom SET LastFullBackup=@date WHERE AssetID=@id";
                            DB.ExecuteScalar(q,
                                DB.NewDBParameter("@date", DateTime.ParseExact(data[i][15], User.Current().DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None)),
                                DB.NewDBParameter("@id", id));
                        }

                        //last full image
                        if (data[i][16].ToString() != "")
                        {
                            q = "UPDATE tblAssetCustom SET LastFullimage=@date WHERE AssetID=@id";
                            DB.ExecuteScalar(q,
                                DB.NewDBParameter("@date", DateTime.ParseExact(data[i][16], User.Current().DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None)),
                                DB.NewDBParameter("@id", id));
                        }

                        //insert mac address
                        if (data[i][7] != "")
                        {
                            // A MAC already present in tblAssetMacAddress is not inserted again,
                            // so the asset already holding it keeps it.
                            q = "SELECT AssetID FROM tblAssetMacAddress WHERE Mac = @p1";
                            if (DB.ExecuteDataset(q, DB.NewDBParameter("@p1", data[i][7].ToUpper())).Rows.Count == 0)
                            {
                                q = "INSERT tblAssetMacAddress (Mac, AssetID) VALUES (@p1, @p2)";
                                DB.ExecuteNonQuery(q,
                                    DB.NewDBParameter("@p1", data[i][7].ToUpper()),
                                    DB.NewDBParameter("@p2", id));
                            }
                        }

                        //locks
                        q = "UPDATE tblAssets SET DescriptionLock = @p1, AssetTypeLock = @p2, AssetNameLock = @p3 WHERE AssetID = @id";
                        // The description and asset type locks are set to 1 only when the row
                        // supplied those values. AssetNameLock is always 1.
                        DB.ExecuteNonQuery(q,
                                    DB.NewDBParameter("@p1", data[i][4] != "" ? 1 : 0),
                                    DB.NewDBParameter("@p2", data[i][5] != "" ? 1 : 0),
                                    DB.NewDBParameter("@p3", 1),
                                    DB.NewDBParameter("@id", id));

                        // The custom locks follow the same rule: 1 for each of location,
                        // manufacturer, contact, model, serial number, purchase date and warranty
                        // date that the row filled.
                        q = "UPDATE tblAssetCustom SET LocationLock = @p1, ManufacturerLock = @p2, ContactLock = @p3, ModelLock = @p4, SerialnumberLock = @p5, PurchaseDateLock = @p6, WarrantyDateLock = @p7 WHERE AssetID = @id";
                        DB.ExecuteNonQuery(q,
                                    DB.NewDBParameter("@p1", data[i][19] != "" ? 1 : 0),
                                    DB.NewDBParameter("@p2", data[i][24] != "" ? 1 : 0),
                                    DB.NewDBParameter("@p3", data[i][25] != "" ? 1 : 0),
                                    DB.NewDBParameter("@p4", data[i][26] != "" ? 1 : 0),
                                    DB.NewDBParameter("@p5", data[i][27] != "" ? 1 : 0),
                                    DB.NewDBParameter("@p6", data[i][12] != "" ? 1 : 0),
                                    DB.NewDBParameter("@p7", data[i][13] != "" ? 1 : 0),
                                    DB.NewDBParameter("@id", id));

                        //put asset in queue to be scanned
                        q = "INSERT tsysscanqueue (Servername,Type,Scantarget) VALUES(@p1,@p2,@p3)";
                        // Each asset is queued with type 2 and its id as the target. It goes to
                        // the row's scan server, or to the same first-server fallback used for the
                        // insert.
                        DB.ExecuteNonQuery(q,
                            DB.NewDBParameter("@p1", data[i][28].ToString() == "" ? DB.ExecuteDataset("SELECT TOP 1 Servername FROM tsysASServers").Rows[0][0].ToString() : data[i][28].ToString()),
                            DB.NewDBParameter("@p2", 2),
                            DB.NewDBParameter("@p3", id));
                    }
                }
            }
            catch (Exception)
            {
                // The exception itself is discarded; callers only learn that the import stopped.
                return false;
            }

            return true;
        }

        /// <summary>
        /// parse a date in the user's date format, DBNull when it is not valid
        /// </summary>
        private static object ParseDate(string value)
        {
            // Uses DateTimeStyles.AdjustToUniversal, unlike the None used for the fixed date
            // columns. The result is returned as object so DBNull can signal a value that does not
            // parse.
            DateTime dt;
            if (DateTime.TryParseExact(value, User.Current().DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out dt))
            {
                return dt;
            }
            else { return DBNull.Value; }
        }
    }
}
