/*
 * P/Invoke bindings to the SNI dongle library using the cdecl calling convention, plus naming of
 * its interfaces. Interfaces are addressed by index. GetBravorioNetworkInterfaces turns the
 * interface count into names carrying the BRAVORIO-NI_ prefix, which LonDriverPool uses to choose
 * SniLonConnection. Handles returned by SNI_Open are passed to the read, write and close calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Bravorio.Legacy.Common.LonAssembly.Sni
{
    public class SniDriver
    {
        public const int cMaxMessageLength = 255;

        [DllImport("LegacyResources\\Sni\\BravorioLonDongle.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal extern static string SNI_GetVersion();
        [DllImport("LegacyResources\\Sni\\BravorioLonDongle.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal extern static int SNI_GetNumberOfInterfaces();

        [DllImport("LegacyResources\\Sni\\BravorioLonDongle.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal extern static int SNI_Open(Int32 index);

        [DllImport("LegacyResources\\Sni\\BravorioLonDongle.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal extern static int SNI_Close(Int32 handle);

        [DllImport("LegacyResources\\Sni\\BravorioLonDongle.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal extern static int SNI_ReadBlocking(Int32 handle, UInt16 channelNr, byte[] pBuffer);

        [DllImport("LegacyResources\\Sni\\BravorioLonDongle.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal extern static int SNI_ReadNonBlocking(Int32 handle, UInt16 channelNr, byte[] pBuffer);

        [DllImport("LegacyResources\\Sni\\BravorioLonDongle.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        internal extern static int SNI_Write(Int32 handle, UInt16 channelNr, byte[] pBuffer, UInt16 length);

        public static string[] GetBravorioNetworkInterfaces()
        {
            List<string> lDeviceNames = new List<string>();

            // Any exception, such as DllNotFoundException when the library cannot be loaded,
            // yields an empty list instead of failing device enumeration.
            try
            {
                Int32 lNumberOfInterfaces = SNI_GetNumberOfInterfaces();
                // Example: a count of 2 gives BRAVORIO-NI_0 and BRAVORIO-NI_1; a count of zero or
                // below gives no names.
                for (int lIndex = 0; lIndex < lNumberOfInterfaces; lIndex++)
                {
                    lDeviceNames.Add(String.Format("{0}{1}", "BRAVORIO-NI_", lIndex));
                }
            }
            catch (Exception)
            {
            }
            return lDeviceNames.ToArray();
        }
    }
}
