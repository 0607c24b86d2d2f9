/*
 * Drives one SNI device chosen by a numeric index taken from its name. Opening gets a handle,
 * starts a background thread that loops on blocking reads, and then drains pending messages with
 * non-blocking reads. Both paths raise LonMessageReceived, so handlers may run on either thread.
 * Close clears the loop flag, closes the driver, waits briefly for the thread and resets the
 * handle to -1, the closed marker that Status and Send test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;

using log4net;

namespace Bravorio.Legacy.Common.LonAssembly.Sni
{
    public class SniLonConnection : ILonConnection
    {
        /// <summary>
        /// The constructor skips this many characters, eleven, and parses the rest; the prefix text
        /// itself is never compared.
        /// </summary>
        public const string SNI_NAME = "BRAVORIO-NI_";

        private readonly static ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        private Thread mSNIReceiverThread;
        /// <summary>
        /// Read by the receiver loop before each blocking read; set to true on open and to false in
        /// Close.
        /// </summary>
        private bool mReceiverThreadRunning = true;
        
        internal SniLonConnection(string deviceName)
        {

            if (string.IsNullOrEmpty(deviceName))
            {
                throw new Exception("DeviceName mustn't be empty!");
            }

            LonHandle = -1;
            DeviceName = deviceName;

            int sniIndex;
            // For example, BRAVORIO-NI_2 gives index 2. A suffix that is not a number throws, and a
            // name shorter than the prefix makes Substring throw ArgumentOutOfRangeException.
            if (int.TryParse(deviceName.Substring(SNI_NAME.Length),out sniIndex))
            {
                SniIndex = sniIndex;
            }
            else
            {
                throw new Exception("DeviceIndex not a number!");
            }
        }

        public int LonHandle { get; internal set; }
        public string DeviceName { get; internal set; }
        public int SniIndex { get; private set; }
        
        //! Sends message on given lon connection
        public void Send(byte[] message)
        {   
            if (LonHandle != -1)
            {
                var return_value = SniDriver.SNI_Write(LonHandle,0, message, (ushort)message.Length);
                if (return_value < 0)
                {
                    throw new Exception(
                        string.Format("Write on {0} failed with code {1}!", DeviceName, return_value));
                }
            }
            else
            {
                throw new Exception(
                    string.Format(LonAssembly.Properties.Resources.Message_LonNotOpen,
                        DeviceName));
            }
        }


        public event LonMessageEventHandler LonMessageReceived;

        private void OnLonMessageReceived(byte[] message)
        {
            if (LonMessageReceived != null)
            {
                LonMessageReceived(this, message);
            }
        }

        private bool IsSNI()
        {
            return DeviceName.StartsWith(SNI_NAME);
        }

        /// <summary>
        /// Byte 1 counts the bytes after the first two, so the frame is buffer[1] + 2 bytes copied
        /// from the start: buffer[1] = 5 gives 7 bytes. A count too large for the buffer, such as
        /// 255 giving 257, yields null, and the frame is dropped.
        /// </summary>
        private static byte[] ExtractMessage(byte[] buffer)
        {
            var length = buffer[1] + 2;
            if (length > buffer.Length)
            {
                return null;
            }

            var message = new byte[length];
            Buffer.BlockCopy(buffer, 0, message, 0, message.Length);
            return message;
        }

        private void BravorioSNIReceiverThread()
        {
            var return_value = 0;
            var buffer = new byte[255];

            // The flag is checked only between reads, so a thread blocked in SNI_ReadBlocking sees
            // Close only when that read returns. The buffer is reused on every pass, which is why
            // each frame is copied out.
            while (mReceiverThreadRunning)
            {
                return_value = SniDriver.SNI_ReadBlocking(LonHandle, 0, buffer);

                if (return_value != 0)
                {
                    var message = ExtractMessage(buffer);

                    if (logger.IsDebugEnabled)
                    {
                        // Logs only the bytes the driver reported, not the whole buffer.
                        logger.Debug(BitConverter.ToString(buffer,0,return_value));
                    }

                    if (message != null)
                    {
                        OnLonMessageReceived(message);
                    }
                }
            }
        }

        public Status Status
        {
            get { return LonHandle != -1 ? Status.Open : Status.Closed; }
        }
        
        public event EventHandler StatusChanged;

        public void OnStatusChanged()
        {
            if (StatusChanged != null)
            {
                StatusChanged(this, EventArgs.Empty);
            }
        }

        public void TryOpen(System.Globalization.CultureInfo cultureInfo)
        {
            if (LonHandle == -1)
            {
                // A failed open returns -1, which leaves the connection closed with no exception
                // and no StatusChanged.
                LonHandle = SniDriver.SNI_Open(SniIndex);

                if (LonHandle != -1) 
                {
                    OnStatusChanged();

                    mReceiverThreadRunning = true;
                    mSNIReceiverThread = new Thread(BravorioSNIReceiverThread);
                    // Resource lookups on the receiver thread then use the caller's culture.
                    mSNIReceiverThread.CurrentUICulture = cultureInfo;
                    mSNIReceiverThread.Start();

                    // Uses its own buffer, separate from the receiver thread's, because both may
                    // read at the same time.
                    byte[] buffer = new byte[255];

                    var return_value = SniDriver.SNI_ReadNonBlocking(LonHandle, 0, buffer);

                    while (return_value != 0)
                    {
                        var message = ExtractMessage(buffer);
                        if (message != null)
                        {
                            OnLonMessageReceived(message);
                        }
                        return_value = SniDriver.SNI_ReadNonBlocking(LonHandle, 0, buffer);
                    }
                }
            }
        }

        public void Close()
        {
            if (LonHandle != -1)
            {
                mReceiverThreadRunning = false;

                SniDriver.SNI_Close(LonHandle);

                // Waits up to 1000 ms for the receiver thread and aborts it if it is still
                // running.
                if (mSNIReceiverThread != null &&
                    mSNIReceiverThread.IsAlive &&
                    !mSNIReceiverThread.Join(1000))
                {
                    mSNIReceiverThread.Abort();
                }

                mSNIReceiverThread = null;

                LonHandle = -1;

                OnStatusChanged();
            }
        }
    }
}
