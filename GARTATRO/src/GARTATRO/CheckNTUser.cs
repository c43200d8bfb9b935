using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using GARTATRO.WS.Exclude;

namespace GARTATRO
{
    public partial class CheckNTUser
    {
        public enum UserLevel
        {
            Unknown = -1,
            DomainAdmin = 0,
            LocalAdmin = 1,
            Normal = 2,
            Error = 3,
            BlankPass = 4,
            RequestFailed = 5,
            NotInDomain = 6,
            BadPass = 7
        };

        public struct SID_AND_ATTRIBUTES
        {
            public IntPtr Sid;
            public UInt32 Attributes;
        }

        public struct TOKEN_USER
        {
            public SID_AND_ATTRIBUTES User;
        }

        public struct SidIdentifierAuthority
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.I1)]
            public byte[] Value;
        }

        /// <summary>
        /// Groups is declared with length 1 only so the struct can be marshalled. The real entries
        /// are read by offset in Check.
        /// </summary>
        public struct TOKEN_GROUPS
        {
            public uint GroupCount;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public SID_AND_ATTRIBUTES[] Groups;
        }

        public enum LogonType
        {
            LOGON32_PROVIDER_DEFAULT = 0,
            LOGON32_LOGON_INTERACTIVE = 2,
            LOGON32_LOGON_NETWORK = 3,
            LOGON32_LOGON_BATCH = 4,
            LOGON32_LOGON_SERVICE = 5,
            LOGON32_LOGON_UNLOCK = 7,
            LOGON32_LOGON_NETWORK_CLEARTEXT = 8,
            LOGON32_LOGON_NEW_CREDENTIALS = 9,
        }

        [DllImport("ADVAPI32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string pszUsername, string pszDomain, string pszPassword, uint dwLogonType, uint dwLogonProvider, out IntPtr phToken);
        [DllImport("Kernel32.dll")]
        private static extern int GetLastError();
        [DllImport("ADVAPI32.dll")]
        private static extern bool GetTokenInformation(IntPtr TokenHandle, TokenInformationClass tokenInformationClass, IntPtr TokenInformation, IntPtr TokenInformationLength, out IntPtr ReturnLength);
        [DllImport("ADVAPI32.dll", SetLastError = true)]
        private static extern bool AllocateAndInitializeSid(ref SidIdentifierAuthority pIdentifierAuthority, byte nSubAuthorityCount, uint dwSubAuthority0, uint dwSubAuthority1, uint dwSubAuthority2, uint dwSubAuthority3, uint dwSubAuthority4, uint dwSubAuthority5, uint dwSubAuthority6, uint dwSubAuthority7, out IntPtr pSid);
        [DllImport("ADVAPI32.dll", SetLastError = true)]
        private static extern void FreeSid(IntPtr pSid);
        [DllImport("Kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool CloseHandle(IntPtr handle);
        [DllImport("ADVAPI32.dll")]
        private static extern bool EqualSid(IntPtr pSid1, IntPtr pSid2);
        [DllImport("ADVAPI32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool ConvertSidToStringSid(IntPtr pSid, out IntPtr ptrSid);

        /// <summary>
        /// thisdom is the domain this server belongs to. It is used only to tell a failed
        /// foreign-domain logon apart from a bad password.
        /// </summary>
        public static JsReturnObject Check(string username, string password, string domain, string thisdom)
        {
            #region definitions
            UserLevel ul = UserLevel.Unknown;
            IntPtr pTI = IntPtr.Zero;
            IntPtr htok = IntPtr.Zero;
            IntPtr pAdminSid = IntPtr.Zero;
            JsReturnObject jro = new JsReturnObject();
            string err = "";
            #endregion

            // An empty domain is turned into ".", which LogonUser reads as the local account
            // database.
            if (domain == "") domain = ".";
            try
            {
                IntPtr dwLength = IntPtr.Zero;

                SidIdentifierAuthority ntAuth;
                ntAuth = new SidIdentifierAuthority();
                ntAuth.Value = new byte[] { 0, 0, 0, 0, 0, 5 };
                // Logon type 3 (network) with provider 0 (default) only checks the credentials. It
                // does not load a profile.
                if (LogonUser(username, domain, password, 3, 0, out htok))
                {
                    ul = UserLevel.Normal;
                    bool R1 = true;
                    // Some machines accept a blank password. That case is reported as BlankPass
                    // and the group lookup is skipped.
                    if (password == "")
                    {
                        ul = UserLevel.BlankPass;
                        R1 = false;
                    }
                    else
                    {
                        // The first call passes a null buffer so that dwLength receives the size
                        // it needs. Failing with error 122 (buffer too small) is the expected
                        // result; any other error clears R1.
                        if (!GetTokenInformation(htok, TokenInformationClass.TokenGroups, IntPtr.Zero, dwLength, out dwLength))
                        {
                            int errC = GetLastError();
                            if (errC != 122) { R1 = false; }
                        }
                        // Marshaling Token information
                        pTI = Marshal.AllocHGlobal(dwLength);
                    }
                    // This second call also runs on the blank-password path, where pTI is still
                    // zero. Its result is then ignored because R1 is false.
                    bool R2 = (GetTokenInformation(htok, TokenInformationClass.TokenGroups, pTI, dwLength, out dwLength)); //R2
                    if (R1)
                    {
                        if (R2)
                        {
                            TOKEN_GROUPS tg = (TOKEN_GROUPS)Marshal.PtrToStructure(pTI, typeof(TOKEN_GROUPS));
                            bool isAdmin = false;
                            bool isLocalA = false;
                            // This builds S-1-5-32-544 from authority 5 and sub-authorities 32 and
                            // 544, the built-in local Administrators group, so it can be compared
                            // against each token group.
                            AllocateAndInitializeSid(ref ntAuth, 2, 32, 544, 0, 0, 0, 0, 0, 0, out pAdminSid);
                            try
                            {
                                int sidAndAttrSize = Marshal.SizeOf(new SID_AND_ATTRIBUTES());
                                for (long i = 0; i < tg.GroupCount; i++)
                                {
                                    IntPtr pSid = IntPtr.Zero;
                                    // Each group entry is read at i * sizeof(SID_AND_ATTRIBUTES)
                                    // past IntPtr.Size, because GroupCount is padded to pointer
                                    // width before the array. With 8-byte pointers the third entry
                                    // (i = 2) starts at 8 + 2 * 16 = 40 bytes.
                                    SID_AND_ATTRIBUTES sidAndAttributes = (SID_AND_ATTRIBUTES)Marshal.PtrToStructure(new IntPtr(pTI.ToInt64() + i * sidAndAttrSize + IntPtr.Size), typeof(SID_AND_ATTRIBUTES));
                                    ConvertSidToStringSid(sidAndAttributes.Sid, out pSid);
                                    string sidString = Marshal.PtrToStringAuto(pSid);
                                    if (sidString != null)
                                    {
                                        if (EqualSid(pAdminSid, sidAndAttributes.Sid))
                                        {
                                            isLocalA = true;
                                        }
                                        // A group SID ending in "-512" marks domain admin
                                        // membership. The length check keeps short well-known SIDs
                                        // from being tested.
                                        if (sidString.Length > 15 && sidString.Substring(sidString.Length - 4) == "-512") { isAdmin = true; }
                                    }
                                    if (pSid != IntPtr.Zero)
                                    {
                                        Marshal.FreeHGlobal(pSid);
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // If a group cannot be read, the level is reset to Unknown. The
                                // admin flags found so far can still raise it again below.
                                ul = UserLevel.Unknown;
                                err = e.Message;
                            }
                            // Domain admin is assigned after local admin so that it wins when the
                            // account is in both groups.
                            if (isLocalA) ul = UserLevel.LocalAdmin;
                            if (isAdmin) ul = UserLevel.DomainAdmin;
                        }
                    }
                }
                else
                {
                    // SetLastError on the LogonUser import keeps this error code valid.
                    // GetLastError called directly through P/Invoke could return a code
                    // overwritten by the runtime.
                    int error = Marshal.GetLastWin32Error();
                    err = error + " : " + new Win32Exception(error).Message;
                    if (error == 1326) //ERROR_LOGON_FAILURE
                    {
                        // When the logon fails against a domain other than this one, the result is
                        // reported as NotInDomain rather than a bad password. "." and "" mean the
                        // local machine.
                        if (domain != "" && domain != "." && thisdom != domain)
                        {
                            ul = UserLevel.NotInDomain;
                        }
                        else ul = UserLevel.BadPass;
                    }
                    else if (error == 1327)
                    {
                        ul = UserLevel.BlankPass;
                    }
                    else if (error == 1385)
                    {
                        ul = UserLevel.RequestFailed;
                    }
                    else if (domain != "" && domain != "." && thisdom != domain)
                    {
                        ul = UserLevel.NotInDomain;
                    }
                    else ul = UserLevel.Error;
                }
            }
            catch (Exception) { ul = UserLevel.Unknown; }

            // Cleanup runs after the try/catch so the handle and both buffers are released on
            // every path. Each is freed only if it was set.
            if (htok != IntPtr.Zero) CloseHandle(htok);
            if (pAdminSid != IntPtr.Zero) FreeSid(pAdminSid);
            if (pTI != IntPtr.Zero) Marshal.FreeHGlobal(pTI);

            // The level is sent as its numeric enum value, so the client must use the same
            // numbering. The error text goes in as the single added row and is empty on success.
            jro.Emsg = ((int)ul).ToString();
            jro.AddedRows.Add(new string[] { err });
            return jro;
        }

        public static bool Is64Bit()
        {
            if (IntPtr.Size == 8) { return true; } else { return false; }
        }
    }
}
