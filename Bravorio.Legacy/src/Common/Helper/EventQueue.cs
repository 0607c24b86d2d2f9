/*
 * Holds events in a locked list shared by producer and consumer threads. A manual-reset event
 * stays signalled while the list is non-empty, so a consumer can wait on DataAvailable and then
 * call Dequeue until it returns the default value.
 */
using System.Collections.Generic;
using System.Threading;

namespace Bravorio.Legacy.Common.Helper
{
    public class EventQueue<T>
    {
        private readonly List<T> mEventList;
        private readonly ManualResetEvent mDataAvailable;

        public EventQueue()
        {
            mEventList = new List<T>();
            mDataAvailable = new ManualResetEvent(false);
        }

        public ManualResetEvent DataAvailable
        {
            get { return mDataAvailable; }
        }

        public int Count
        {
            get { return mEventList.Count; }
        }

        public void Enqueue(T eventObject)
        {
            lock (mEventList)
            {
                mEventList.Add(eventObject);
                mDataAvailable.Set();
            }
        }

        public void EnqueueHighPriority(T eventObject)
        {
            lock (mEventList)
            {
                // Inserting at index 0 makes this item the next one Dequeue returns, ahead of
                // everything already queued.
                mEventList.Insert(0, eventObject);
                mDataAvailable.Set();
            }
        }

        public T Dequeue()
        {
            T eventObject = default(T);
            lock (mEventList)
            {
                if (mEventList.Count != 0)
                {
                    eventObject = mEventList[0];
                    mEventList.RemoveAt(0);
                    // The signal is reset inside the lock and only when the last item leaves, so
                    // it cannot be cleared just after another thread has added data.
                    if (mEventList.Count == 0)
                    {
                        mDataAvailable.Reset();
                    }
                }
            }
            return eventObject;
        }

        public void Clear()
        {
            lock (mEventList)
            {
                mEventList.Clear();
                mDataAvailable.Reset();
            }
        }
    }
}
