using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using log4net;
using Bravorio.Legacy.Common.BravorioClock.Controller;

namespace Bravorio.Legacy.Common.BravorioClock.ClockConnector
{
    /// <summary>
    /// This is helper for shot-timer communication on the ethernet
    /// Sends out shot times to other participants in the timer network
    /// send and receive over this port 
    /// time cycle : 0,1 sec
    /// format (30 Bytes )
    /// Byte Len ( description)
    // Byte0  1*C0 Hex (Header.Byte1)
    // Byte1  1*8B Hex (Header.Byte2)
    // Byte2  1*32 Hex (Header.Byte3)
    // Byte3  1*8A Hex (Header.Byte4)
    // Byte4  1*BE Hex(Header.Byte5)
    // Byte5-20  16  Timer ID (guid as byte array ) (of sender)
    // Byte21 - 28 8 this is "ulong" /Int64 value
    // Byte29 1  is this a Alarm clock value or not
    /// </summary>
    public class TimerListener
    {
        private UdpClient client;
        private bool IsListening { get; set; }
        private IPEndPoint ipEndPoint;
        public long LastValue { get; private set; } //last received timer value

        //when set, will only respond to events from that timer. if not set, will listen to all timers
        public Guid SenderGuidToCheck { get; set; }

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Constructs TimerListener
        /// </summary>
        /// <param name="port">Port to listen on.</param>
        public TimerListener(int port)
        {
            ipEndPoint = new IPEndPoint(IPAddress.Any, port);
            client = new UdpClient();
            client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            client.ExclusiveAddressUse = false;
            client.Client.Bind((EndPoint)ipEndPoint);
            log.Info("TimerListener set up");
        }

        /// <summary>
        /// Starts TimerListener as a background Task
        /// </summary>
        private Thread listenerThread; //gets initialized, when start listening
        public void StartListening()
        {
            if (client == null)
            {
                client = new UdpClient();
                client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                client.ExclusiveAddressUse = false;
                client.Client.Bind((EndPoint)ipEndPoint);
            }

            //start another thread to start listening
            if (IsListening)
            {
                return;
            }

            IsListening = true;
            listenerThread = new Thread(Listen);
            listenerThread.IsBackground = true;
            listenerThread.Start();
            log.Info("TimeListener thread started");
        }

        private async void Listen(object obj)
        {
            try
            {
                while (IsListening)
                {
                    if (client == null || client.Client == null)
                    {
                        break;
                    }
                    UdpReceiveResult resultAsync = await client.ReceiveAsync();

                    byte[] udpMessage = resultAsync.Buffer;
                    if (udpMessage != null && udpMessage.Length > 0)
                    {
                        TimerPackage tp = new TimerPackage();
                        if (tp.ParseTimerPackage(udpMessage))
                        {
                            //check that this is from our timer
                            if (SenderGuidToCheck != Guid.Empty && tp.TimerId != SenderGuidToCheck)
                            {
                                //this is not the timer we need to synchronize to. dismiss message
                                continue;
                            }

                            //fire event to show value as soon as possible
                            BravorioTimerEventArgs timerValueEvent = new BravorioTimerEventArgs(tp.Value);
                            timerValueEvent.TimerId = tp.TimerId;
                            timerValueEvent.Alarm = tp.Alarm;
                            LastValue = timerValueEvent.TimerValue;
                            OnValueChanged(timerValueEvent);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
            }
            finally
            {
                IsListening = false;
            }
        }

        private void MessageReceivedCallBack(IAsyncResult ar)
        {
            UdpClient u = ar.AsyncState as UdpClient;
            if (u == null)
            {
                return;
            }

            if (u.Client == null)
            {
                return;
            }

            byte[] udpMessage;

            //receive package
            try
            {
                udpMessage = u.EndReceive(ar, ref ipEndPoint);
            }
            catch (ObjectDisposedException)
            {
                return;
            }

            if (udpMessage != null && udpMessage.Length > 0)
            {
                TimerPackage tp = new TimerPackage();
                if (tp.ParseTimerPackage(udpMessage))
                {
                    //fire event to show value as soon as possible
                    BravorioTimerEventArgs timerValueEvent = new BravorioTimerEventArgs(tp.Value);
                    timerValueEvent.TimerId = tp.TimerId;
                    timerValueEvent.Alarm = tp.Alarm;
                    LastValue = timerValueEvent.TimerValue;
                    OnValueChanged(timerValueEvent);
                }
            }

            //continue listening
            if (IsListening == true)
            {
                u.BeginReceive(new AsyncCallback(MessageReceivedCallBack), u);
            }
        }

        public void StopListening()
        {
            IsListening = false;
            if (listenerThread != null || client != null)
            {
                try
                {
                    if (client != null)
                    {
                        //abort thread by closing udpclient, TaskCancelationToken did not work
                        //see MS forums for explaination
                        //code might not throw exception but should: http://social.msdn.microsoft.com/Forums/vstudio/en-US/e4abb826-1a74-41c2-a856-c8c6eeb90b69/taskstoppingupdreceivewhileawaitthreadnothreadinterruptexceptioninudpclientreceiveasync?forum=netfxnetcom
                        //recommended way is to close udp client to stop task
                        client.Client.Close();
                        client.Close();
                        client = null;
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex.ToString());
                }
            }
        }

        //event to connect to timer changes
        public event BravorioTimerEventHandler ValueChanged;

        //event distribution call on ValueChanged
        public void OnValueChanged(BravorioTimerEventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }
}
