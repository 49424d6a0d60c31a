/*
 * Checks an entered password against a stored one through a native routine in PwCheck.dll, which
 * receives both strings as unmanaged UTF-16 copies.
 */
using System;
using System.Security.Cryptography;

namespace ID_Office_360.src.Settings
{
    public static class LoginWrapper
    {

        [System.Runtime.InteropServices.DllImport(@"lib\external\unic10\PwCheck.dll")]
        public static extern int CheckPassword(IntPtr enteredPassword, IntPtr storedPassword);

        /// <summary>
        /// Returns false when the native check yields 1 and true for any other value; an exception
        /// is swallowed and the method falls through to retVal, which stays false.
        /// </summary>
        public static bool CheckUserPw(string enteredPw, string storedPw)
        {
            bool retVal = false;
            IntPtr pEnteredPw = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(enteredPw);
            IntPtr pStoredPw = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(storedPw);

            try
            {
                int result = CheckPassword(pEnteredPw, pStoredPw);

                if (result == 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                
            }
            finally
            {
                // Runs on every path, including the returns inside try, so both HGlobal buffers
                // are released.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pEnteredPw);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pStoredPw);
            }

            return retVal;
        }

        [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
        public delegate void TCodingCallback(int wParam, int lParam);

        private static TCodingCallback fpCodingCallback;
    }
}
