/*
 * Bindings to the xldv32 library for XLon devices, with wrappers that turn its error codes into
 * exceptions and a device lookup in the registry. Device names are the "device name" values found
 * under the LonWorks DeviceDrivers subkeys of HKEY_LOCAL_MACHINE. A handle from ldv_open is then
 * used for read, write, register and close.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Collections.Generic;

namespace Bravorio.Legacy.Common.LonAssembly.XLon
{
    public class XLonDriver
    {

        [DllImport("LegacyResources\\XLon\\xldv32.dll", EntryPoint = "ldv_get_version")]
        private extern static IntPtr ldv_get_version_ptr();

        /// <summary>
        /// The native call returns a pointer to an ANSI string that is converted here; declaring
        /// the return as string would make the marshaller free the native buffer.
        /// </summary>
        internal static string ldv_get_version()
        {
            return Marshal.PtrToStringAnsi(ldv_get_version_ptr());
        }

        [DllImport("LegacyResources\\XLon\\xldv32.dll")]
        internal extern static int ldv_open(string deviceName);

        [DllImport("LegacyResources\\XLon\\xldv32.dll")]
        private extern static XLonErrorCodes ldv_close(int handle);

        [DllImport("LegacyResources\\XLon\\xldv32.dll")]
        private extern static XLonErrorCodes ldv_read(int handle, byte[] message, int length);

        [DllImport("LegacyResources\\XLon\\xldv32.dll")]
        internal extern static XLonErrorCodes ldv_write(int handle, byte[] message, int length);

        [DllImport("LegacyResources\\XLon\\xldv32.dll")]
        internal extern static XLonErrorCodes ldv_register(int handle, XLonCallBackHandler callBack);

        
        public const int cMaxMessageLength = 255;

        /// <summary>
        /// Any code other than success becomes an Exception whose message is the error code's name.
        /// </summary>
        internal static void LDV_Close(XLonConnection connection)
        {
            XLonErrorCodes lResult = ldv_close(connection.LonHandle);
            if (lResult != XLonErrorCodes.ldv_SUCCESS)
                throw new Exception(String.Format("{0}", lResult));
        }

        /// <summary>
        /// Returns null when no message is waiting, and throws on any other error. On success byte
        /// 1 holds the message length and two header bytes are added: if lBuffer[1] is 10, the
        /// first 12 bytes are copied.
        /// </summary>
        internal static byte[] LDV_Read(int handle)
        {
            byte[] lBuffer = new byte[cMaxMessageLength];
            XLonErrorCodes lResult = ldv_read(handle, lBuffer, cMaxMessageLength);
            if (lResult != XLonErrorCodes.ldv_NO_MSG_AVAIL && lResult != XLonErrorCodes.ldv_SUCCESS)
                throw new Exception(String.Format("{0}", lResult));

            byte[] lMessage = null;
            if (lResult == XLonErrorCodes.ldv_SUCCESS)
            {
                lMessage = new byte[lBuffer[1] + 2];
                Buffer.BlockCopy(lBuffer, 0, lMessage, 0, lMessage.Length);
            }
            return lMessage;
        }
        
        public static string[] GetAvailableDeviceNames()
        {
            List<string> lNames = new List<string>();
            // A missing key leaves the list empty; subkeys without a non-empty name are skipped.
            using (RegistryKey lKey = Registry.LocalMachine.OpenSubKey(@"Software\LonWorks\DeviceDrivers"))

            if (lKey != null)
            {
                foreach (string lSubKeyName in lKey.GetSubKeyNames())
                {

                    using (RegistryKey lDeviceKey = lKey.OpenSubKey(lSubKeyName))
                    if (lDeviceKey != null)
                    {
                        // String.Format turns a missing value, which is null, into an empty
                        // string.
                        string lName = String.Format("{0}", lDeviceKey.GetValue("device name"));
                        if (!String.IsNullOrEmpty(lName))
                        {
                            lNames.Add(lName);
                        }
                    }
                }
            }
            return lNames.ToArray();
        }


        /// <summary>
        /// Callback signature for ldv_register; it receives the device handle.
        /// </summary>
        internal delegate void XLonCallBackHandler(int handle);
    }
}
