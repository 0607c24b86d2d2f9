/*
 * Wraps one named XLon device: opening takes a handle from the driver and registers a callback,
 * Send writes raw bytes to that handle, and Close releases it. A handle of -1 is the closed marker
 * that every member tests. Received messages reach subscribers either through the drain loop right
 * after opening or through the internal handle overload, which reads one message per call.
 */
namespace Bravorio.Legacy.Common.LonAssembly.XLon
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    public class XLonConnection : ILonConnection
    {
        private XLonDriver.XLonCallBackHandler mXLonCallBackHandler;

        /// <summary>
        /// Always throws, so instances only come from the device-name constructor.
        /// </summary>
        internal XLonConnection()
        {
            throw new Exception("use IXLonDevice.CreateConnection");
        }

        internal XLonConnection(string deviceName)
        {
            if (string.IsNullOrEmpty(deviceName))
            {
                throw new Exception("DeviceName mustn't be empty!");
            }

            LonHandle = -1;
            DeviceName = deviceName;
            mXLonCallBackHandler = OnLonMessageReceived;
        }

        public int LonHandle { get; internal set; }
        public string DeviceName { get; internal set; }
        public int HandleCount { get; internal set; }

        //! Sends message on given lon connection
        public void Send(byte[] message)
        {
            if (Status == Status.Open)
            {
                XLonErrorCodes result;
                // Any driver result other than BF_NOERROR is thrown with the code's name as its
                // message; a closed connection throws the localized not-open text instead.
                if ((result = XLonDriver.ldv_write(LonHandle, message, message.Length))
                    != XLonErrorCodes.BF_NOERROR)
                {
                    throw new Exception(string.Format("{0}", result));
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

        /// <summary>
        /// Reads one message from the given handle; a null read means nothing was pending, and no
        /// event is raised.
        /// </summary>
        internal void OnLonMessageReceived(int handle)
        {
            var message = XLonDriver.LDV_Read(handle);

            if (message != null)
            {
                OnLonMessageReceived(message);
            }
        }

        public Status Status
        {
            get
            {
                return LonHandle != -1 ? Status.Open : Status.Closed;
            }
        }

        public event EventHandler StatusChanged;

        public void OnStatusChanged()
        {
            if (StatusChanged != null)
            {
                StatusChanged(this, EventArgs.Empty);
            }
        }

        public void TryOpen(CultureInfo cultureInfo)
        {
            if (LonHandle == -1)
            {
                var temp = XLonDriver.ldv_open(DeviceName);
                // Results above 8 are kept as the handle; anything else is cast to an error code
                // and thrown, and the connection stays closed.
                if (temp > 8)
                {
                    LonHandle = temp;

                    XLonErrorCodes result;
                    if ((result = XLonDriver.ldv_register(LonHandle, mXLonCallBackHandler))
                        != XLonErrorCodes.BF_NOERROR)
                    {
                        // Reset before throwing so that Status reads Closed and a later TryOpen
                        // tries again.
                        LonHandle = -1;
                        throw new Exception(string.Format("{0}", result));
                    }

                    OnStatusChanged();

                    // Drains messages already queued at open, raising LonMessageReceived for each
                    // on the caller's thread until LDV_Read returns null.
                    var message = XLonDriver.LDV_Read(LonHandle);
                    while (message != null)
                    {
                        OnLonMessageReceived(message);
                        message = XLonDriver.LDV_Read(LonHandle);
                    }
                }
                else
                {
                    throw new Exception(string.Format("{0}", (XLonErrorCodes) temp));
                }
            }
        }

        public void Close()
        {
            if (LonHandle != -1)
            {
                // The driver receives the connection object, not the handle. The handle is cleared
                // afterwards, so a second Close does nothing and raises no event.
                XLonDriver.LDV_Close(this);
                LonHandle = -1;

                OnStatusChanged();
            }
        }
    }
}
