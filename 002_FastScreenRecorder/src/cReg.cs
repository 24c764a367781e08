/*
 * Reads, writes and checks registry keys through direct advapi32 calls so the caller can pick the
 * 32-bit or 64-bit registry view with the WOW64 access flags. Each public method opens the key
 * with RegOpenKeyEx, does one operation, and closes the handle in a finally block. Failures do not
 * throw: an open failure yields null, false or no write, and any exception is swallowed.
 * SetRegValue opens only existing keys and does not create them.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Windows.Forms;
namespace FastScreenRecorder
{
    public class cReg
    {
        /// <summary>
        /// Predefined root handles passed as inHive to the methods below.
        /// </summary>
        public static class RegHive
        {
            public static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
            public static UIntPtr HKEY_CURRENT_USER = new UIntPtr(0x80000001u);
        }
        /// <summary>
        /// Access mask bits for RegOpenKeyEx; the methods combine QueryValue or SetValue with one
        /// WOW64 view flag.
        /// </summary>
        public enum RegSAM
        {
            QueryValue = 0x00000001,
            SetValue = 0x00000002,
            CreateSubKey = 0x00000004,
            EnumerateSubKeys = 0x00000008,
            Notify = 0x00000010,
            CreateLink = 0x00000020,
            WOW64_32Key = 0x00000200,   //use this flag to open/create a 32bit key if the system is 64bit
            WOW64_64Key = 0x00000100,   //use this flag to open/create a 64bit key on 64 bit systems
            WOW64_Res = 0x00000300,
            /// <summary>
            /// Combined values: Read is 0x20000 | 0x1 | 0x8 | 0x10 = 0x20019 and Write is 0x20000 |
            /// 0x2 | 0x4 = 0x20006.
            /// </summary>
            Read = (0x00020000 | QueryValue | EnumerateSubKeys | Notify),
            Write = (0x00020000 | SetValue | CreateSubKey),
            Execute = Read,
            AllAccess = 0x000f003f
        }

        #region Registry interop
        [DllImport("Advapi32.dll")]
        private static extern uint RegOpenKeyEx(
                            UIntPtr hKey,
                            string lpSubKey,
                            uint ulOptions,
                            int samDesired,
                            out UIntPtr phkResult);
        [DllImport("Advapi32.dll")]
        private static extern uint RegCloseKey(UIntPtr hKey);
        /// <summary>
        /// Declared without a CharSet, so strings marshal as ANSI and the data comes back as
        /// single-byte text in the StringBuilder.
        /// </summary>
        [DllImport("advapi32.dll")]
        public static extern int RegQueryValueEx(
            UIntPtr hKey,
            string lpValueName,
            int lpReserved,
            ref uint lpType,
            System.Text.StringBuilder lpData,
            ref uint lpcbData);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern UInt32 RegSetValueEx(
        UIntPtr hKey,
        [MarshalAs(UnmanagedType.LPStr)] string lpValueName,
        int Reserved,
        RegistryValueKind dwType,
        IntPtr lpData,
        int cbData);
        #endregion

        public static string GetRegKey64(UIntPtr inHive, String inKeyName, string inPropertyName)
        {
            return GetRegKey64(inHive, inKeyName, RegSAM.WOW64_64Key, inPropertyName);
        }
        /// <summary>
        /// Routes through the four-argument GetRegKey64 with the 32-bit view flag; that overload's
        /// name does not restrict it to the 64-bit view.
        /// </summary>
        public static string GetRegKey32(UIntPtr inHive, String inKeyName, string inPropertyName)
        {
            return GetRegKey64(inHive, inKeyName, RegSAM.WOW64_32Key, inPropertyName);
        }
        /// <summary>
        /// The key is opened under inHive. Returns null when the key cannot be opened and an empty
        /// string when the value read fails.
        /// </summary>
        public static string GetRegKey64(UIntPtr inHive, String inKeyName, RegSAM in32or64key, string inPropertyName)
        {
            UIntPtr hresult = UIntPtr.Zero;
            string strReturnValue = string.Empty;
            try
            {

                // Only query access plus the chosen view flag is requested, which is enough to
                // read values.
                uint uiResult = RegOpenKeyEx(inHive, inKeyName, 0, (int)(RegSAM.QueryValue | in32or64key), out hresult);
                if (uiResult != 0)
                {
                    return null;
                }
                uint lpType = 0;
                // lpcbData gives the buffer size in bytes on input; 1024 matches the StringBuilder
                // capacity, so longer values do not fit and the call reports failure.
                uint lpcbData = 1024;
                StringBuilder SB = new StringBuilder(1024);
                RegQueryValueEx(hresult, inPropertyName, 0, ref lpType, SB, ref lpcbData);
                strReturnValue = SB.ToString();
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Closed only when the open succeeded and set a handle.
                if (hresult != UIntPtr.Zero)
                {
                    RegCloseKey(hresult);
                }
            }
            return strReturnValue;
        }
        public static void SetRegValue(UIntPtr inHive, String inKeyName, RegSAM in32or64key, string inPropertyName, object value, RegistryValueKind type)
        {
            UIntPtr hresult = UIntPtr.Zero;
            IntPtr ptr = IntPtr.Zero;
            try
            {

                // Like the reader, this targets inHive; HKEY_LOCAL_MACHINE normally needs
                // administrator rights.
                uint uiResult = RegOpenKeyEx(inHive, inKeyName, 0, (int)(RegSAM.QueryValue | RegSAM.SetValue | in32or64key), out hresult);
                // RegOpenKeyEx does not create keys, so a missing key makes the method return
                // without writing.
                if (uiResult != 0)
                {
                    return;
                }

                int sz = 0;
                switch (type)
                {
                    case RegistryValueKind.String:
                        // Length + 1 counts the terminating zero byte of the ANSI copy: "abc"
                        // gives 4 bytes.
                        sz = ((string)value).Length + 1;
                        ptr = Marshal.StringToHGlobalAnsi((string)value);
                        break;
                    // value must be a boxed int here, and a boxed long for QWord; another type
                    // throws InvalidCastException, which the catch swallows so nothing is written.
                    case RegistryValueKind.DWord:
                        sz = Marshal.SizeOf(typeof(int));
                        ptr = Marshal.AllocHGlobal(sz);
                        Marshal.WriteInt32(ptr, (int)value);
                        break;
                    case RegistryValueKind.QWord:
                        sz = Marshal.SizeOf(typeof(Int64));
                        ptr = Marshal.AllocHGlobal(sz);
                        Marshal.WriteInt64(ptr, (Int64)value);
                        break;
                    default:
                        break;
                }


                // ptr and sz together describe the data block RegSetValueEx copies into the
                // registry; the unmanaged buffer is released afterwards in finally.
                RegSetValueEx(hresult, inPropertyName, 0, type, ptr, sz);
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Frees the unmanaged buffer from StringToHGlobalAnsi or AllocHGlobal before the
                // key is closed.
                if (ptr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(ptr);
                }
                if (hresult != UIntPtr.Zero)
                {
                    RegCloseKey(hresult);
                }
            }
        }
        public static bool CheckKeyExist64(UIntPtr inHive, String inKeyName)
        {
            return CheckKeyExist(inHive, inKeyName, RegSAM.WOW64_64Key);
        }
        public static bool CheckKeyExist32(UIntPtr inHive, String inKeyName)
        {
            return CheckKeyExist(inHive, inKeyName, RegSAM.WOW64_32Key);
        }
        /// <summary>
        /// A key counts as existing only if it can be opened with query access in the given view,
        /// so a key that denies that access also reports false.
        /// </summary>
        public static bool CheckKeyExist(UIntPtr inHive, String inKeyName, RegSAM in32or64key)
        {
            bool bKeyExist = false;
            UIntPtr hresult = UIntPtr.Zero;
            try
            {

                uint uiResult = RegOpenKeyEx(inHive, inKeyName, 0, (int)(RegSAM.QueryValue | in32or64key), out hresult);
                if (uiResult != 0)
                {
                    return bKeyExist;
                }
                bKeyExist = true;
            }
            catch (Exception ex)
            {

            }
            finally
            {
                if (hresult != UIntPtr.Zero)
                {
                    RegCloseKey(hresult);
                }
            }
            return bKeyExist;
        }
    }
}
