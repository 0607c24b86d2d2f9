/*
 * Sends RCI commands over a LON connection from one background thread. Callers enqueue commands
 * with Send. The worker waits on the queue's DataAvailable handle, dequeues one command,
 * serializes it with GetMessage, hands it to the connection and then raises RciCommandSent.
 * MessageQueueChanged fires after every enqueue and dequeue, so listeners can follow
 * PendingMessages. Commands are sent only after Start; Stop wakes the worker with a null entry and
 * waits for it to finish.
 */
using System;
using System.Threading;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.Common.LonAssembly;
using Bravorio.Legacy.Common.RciLayer.Properties;

namespace Bravorio.Legacy.Common.RciLayer.Program
{
    public class RciMessageSender
    {
        /// <summary>
        /// Shared by caller threads, which enqueue, and the worker thread, which dequeues.
        /// </summary>
        private readonly EventQueue<RciCommand> mSendMessageQueue = new EventQueue<RciCommand>();
        private bool mSenderRunning;
        private Thread mSenderThread;

        public RciMessageSender(ILonConnection lonConnection)
        {
            LonConnection = lonConnection;
        }

        public void SendWorker()
        {
            // Rechecked after each pass, so clearing mSenderRunning ends the loop once the worker
            // returns from its wait.
            while (mSenderRunning)
            {
                try
                {
                    RciCommand rciCommand = null;
                    if (mSenderRunning && mSendMessageQueue.DataAvailable.WaitOne())
                    {
                        rciCommand = mSendMessageQueue.Dequeue();
                        OnMessageQueueChanged();
                        // A null entry is the wake-up sentinel queued by Stop and is skipped.
                        if(rciCommand != null)
                        {
                            try
                            {
                                LonConnection.Send(rciCommand.GetMessage());
                                OnRciCommandSent(rciCommand);
                            }
                            catch (Exception)
                            {
                                // A failed send is reported as a warning with the command's text,
                                // and the loop moves on without requeuing the command.
                                WarningService.AddWarningFormat("{0} '{1}'", Resources.Message_SendingRCINotPossible, rciCommand);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Raised on the caller's thread when Send enqueues, and on the worker thread when a
        /// command is dequeued.
        /// </summary>
        public event EventHandler MessageQueueChanged;

        private void OnMessageQueueChanged()
        {
            if (MessageQueueChanged != null)
            {
                MessageQueueChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler RciCommandSent;

        private void OnRciCommandSent(RciCommand rciCommand)
        {
            if (RciCommandSent != null)
            {
                RciCommandSent(this, new RciCommandEventArgs(rciCommand));
            }
        }

        public int PendingMessages
        {
            get { return mSendMessageQueue.Count; }
        }

        public ILonConnection LonConnection { get; private set; }

        internal void Start()
        {
            mSenderThread = new Thread(SendWorker);
            // The flag is set before the thread starts; otherwise the worker's loop condition
            // would be false at once and it would exit.
            mSenderRunning = true;
            mSenderThread.Start();
        }

        internal void Send(RciCommand rciCommand)
        {
            mSendMessageQueue.Enqueue(rciCommand);
            OnMessageQueueChanged();
        }

        internal void Stop()
        {
            if (mSenderThread != null)
            {
                mSenderRunning = false;
                // Enqueuing null makes data available, so a worker blocked in WaitOne wakes, sees
                // the cleared flag and leaves its loop.
                mSendMessageQueue.Enqueue(null);
                // Waits up to one second for the worker, then aborts it.
                if (!mSenderThread.Join(1000))
                {
                    mSenderThread.Abort();
                }
                mSenderThread = null;
            }
        }
    }
}
