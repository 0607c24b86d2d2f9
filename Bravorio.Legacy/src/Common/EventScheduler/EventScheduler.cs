/*
 * Runs event handlers at set times on one background thread shared through a lazily created
 * singleton. EnqueEvent files the event into a queue kept in execution-time order and starts that
 * thread when none exists; Run polls the head, fires it when due and re-files repeating events one
 * cycle later. The thread ends itself when the queue runs empty, so the next EnqueEvent starts a
 * new one. Queue changes lock on the singleton instance.
 */
using System;
using System.Collections.Generic;

namespace Bravorio.Legacy.Common.EventScheduler
{
   public class EventScheduler
   {
      private static EventScheduler sInstance;
      public static EventScheduler Instance
      {
         get
         {
            if (sInstance == null)
            {
               sInstance = new EventScheduler();
            }
            return sInstance;
         }
      }

      private EventScheduler()
      { }

      private System.Threading.Thread mSchedulerThread;
      private bool mRunning;
      /// <summary>
      /// Kept ordered by NextExecutionTime, earliest first.
      /// </summary>
      private List<EventDescriptor> mEventQueue = new List<EventDescriptor>();

      public void EnqueEvent(EventHandler eventHandler, object sender, System.EventArgs args, DateTime executionTime)
      {
         // TimeSpan.MinValue as cycle time marks a one-shot event that Run does not re-queue.
         EnqueEvent(eventHandler, sender, args, executionTime, TimeSpan.MinValue);
      }

      public void EnqueEvent(EventHandler eventHandler, object sender, System.EventArgs args, DateTime nextExecutionTime, TimeSpan cycleTime)
      {
         EventDescriptor ed = new EventDescriptor();
         ed.EventHandler = eventHandler;
         ed.Sender = sender;
         ed.Args = args;
         ed.NextExecutionTime = nextExecutionTime;
         ed.CycleTime = cycleTime;

         // Filed before the thread starts, and under the lock Run takes before it ends on an empty queue.
         lock (Instance)
         {
            InsertEventDescriptor(ed);
            if (mSchedulerThread == null)
            {
               StartScheduler();
            }
         }
      }

      private void InsertEventDescriptor(EventDescriptor ed)
      {
         lock (sInstance)
         {
            int i = 0;
            // Events with equal times go after those already queued, so they run in the order they
            // were added.
            while (i < mEventQueue.Count && ed.NextExecutionTime.CompareTo(mEventQueue[i].NextExecutionTime) >= 0)
            {
               i++;
            }
            mEventQueue.Insert(i, ed);
         }
      }

      private EventDescriptor RemoveFirstEventDescriptor()
      {
         EventDescriptor result = null;

         lock (sInstance)
         {
            if (mEventQueue.Count > 0)
            {
               result = mEventQueue[0];
               mEventQueue.Remove(result);
            }
         }
         return result;
      }

      public void StopEventScheduler()
      {
         if (mSchedulerThread != null)
         {
            lock (sInstance)
            {
               mEventQueue.Clear();
               mRunning = false;
               // Waits at most 500 ms for Run to leave its loop, while still holding the lock.
               mSchedulerThread.Join(500);
               mSchedulerThread = null;
            }
         }
      }

      private void StartScheduler()
      {
         lock (sInstance)
         {
            mSchedulerThread = new System.Threading.Thread(Run);
            mRunning = true;
            mSchedulerThread.Start();
         }
      }


      private void Run()
      {
         while (mRunning)
         {
            if (mEventQueue.Count > 0)
            {
               DateTime nextExecutionTime;
               lock (sInstance)
               {
                  if (mEventQueue.Count == 0)
                  {
                     continue; // emptied by StopEventScheduler meanwhile
                  }
                  nextExecutionTime = mEventQueue[0].NextExecutionTime;
               }
               // Sleeps at most 400 ms at a time, so an event due in 1000 ms is reached after
               // waits of 400, 400 and 200 ms.
               double waitMillis = Math.Min(400, nextExecutionTime.Subtract(System.DateTime.Now).TotalMilliseconds);
               if (waitMillis > 0)
               {
                  System.Threading.Thread.Sleep((int)waitMillis);
               }
               else
               {
                  EventDescriptor ed = RemoveFirstEventDescriptor();
                  if (ed == null)
                  {
                     continue; // emptied by StopEventScheduler meanwhile
                  }
                  // The handler runs on the scheduler thread; later events wait until it returns.
                  ed.EventHandler(ed.Sender, ed.Args);

                  if (ed.CycleTime.CompareTo(TimeSpan.MinValue) != 0)
                  {
                     // The next time counts from the planned time, not from now: due at 10:00:00
                     // with a 5 s cycle, it is next due at 10:00:05 even if it ran late.
                     ed.NextExecutionTime = ed.NextExecutionTime.Add(ed.CycleTime);
                     lock (sInstance)
                     {
                        // not filed again when StopEventScheduler came while the handler ran
                        if (mRunning)
                        {
                           InsertEventDescriptor(ed);
                        }
                     }
                  }
               }
            }
            else
            {
               // Ends the thread once nothing is queued.
               lock (sInstance)
               {
                  if (mEventQueue.Count == 0)
                  {
                     mSchedulerThread = null;
                     mRunning = false;
                  }
               }
            }
         }
      }
    }
}
