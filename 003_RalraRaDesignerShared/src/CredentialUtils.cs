/*
 * Shows the standard Windows credential prompt for a server and turns the packed result into a
 * NetworkCredential. GetCredentials calls CredUIPromptForWindowsCredentials, and only on a zero
 * result does it call CredUnPackAuthenticationBuffer into fixed 100-character buffers. A failure
 * at either step yields a null credential.
 */
using System;
using System.Net;
using System.Text;
using System.Runtime.InteropServices;

namespace RalraRa.DesignerShared
{
    static class CredentialUtils
    {        
        [DllImport("ole32.dll")]
        public static extern void CoTaskMemFree (IntPtr ptr);

        [DllImport("credui.dll", EntryPoint="CredUnPackAuthenticationBuffer", CharSet=CharSet.Auto)]
        static extern bool CredUnPackAuthenticationBuffer(
          int dwFlags,
          IntPtr pAuthBuffer,
          uint cbAuthBuffer,
          StringBuilder pszUserName,
          ref int pcchMaxUserName,
          StringBuilder pszDomainName,
          ref int pcchMaxDomainame,
          StringBuilder pszPassword,
          ref int pcchMaxPassword );

        /// <summary>
        /// Managed mirror of the native CREDUI_INFO struct; the field order and sequential layout
        /// must match the native definition for marshaling.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct CREDUI_INFO
        {
            public int cbSize;
            public IntPtr hwndParent;
            public string pszMessageText;
            public string pszCaptionText;
            public IntPtr hbmBanner;
        }
    
        [DllImport("credui.dll", CharSet = CharSet.Auto)]
        private static extern int CredUIPromptForWindowsCredentials(ref CREDUI_INFO notUsedHere,
            int authError, ref uint authPackage, IntPtr InAuthBuffer, uint InAuthBufferSize, 
            out IntPtr refOutAuthBuffer, out uint refOutAuthBufferSize, 
            ref bool fSave, int flags);

        internal static void GetCredentials(string serverName, out NetworkCredential networkCredential)
        {

            CREDUI_INFO credui = new CREDUI_INFO();
            credui.pszCaptionText = "Connecting to " + serverName;
            // cbSize must hold the marshaled size of the struct, so it is computed from the struct
            // after the caption is filled in.
            credui.cbSize = Marshal.SizeOf(credui);
            uint authPackage = 0;
            IntPtr outCredBuffer = new IntPtr();
            uint outCredSize;
            bool save = false;
            // Passing IntPtr.Zero with size 0 shows the prompt with nothing prefilled. A result of
            // 0 means the user supplied credentials and outCredBuffer now holds them.
            int result = CredUIPromptForWindowsCredentials(ref credui, 0, ref authPackage, IntPtr.Zero, 0, out outCredBuffer, out outCredSize, ref save, 1);

            var username = new System.Text.StringBuilder(100);
            var password = new System.Text.StringBuilder(100);
            var domain = new System.Text.StringBuilder(100);
            // These counts are in characters and must match the StringBuilder capacities above;
            // the unpack call updates them through ref.
            int maxUserName = 100;
            int maxDomain = 100;
            int maxPassword = 100;
            if (result == 0)
            {
                if (CredUnPackAuthenticationBuffer(0, outCredBuffer, outCredSize, username, ref maxUserName, domain, ref maxDomain, password, ref maxPassword))
                {
                    //clear the memory allocated by CredUIPromptForWindowsCredentials 
                    CoTaskMemFree(outCredBuffer);
                    networkCredential = new NetworkCredential
                    {
                        UserName = username.ToString(),
                        Password = password.ToString(),
                        Domain = domain.ToString()
                    };
                    return;
                }
            }

            // Reached after a cancelled or failed prompt or a failed unpack, so callers must test
            // the credential for null.
            networkCredential = null;
        }
    }
}
