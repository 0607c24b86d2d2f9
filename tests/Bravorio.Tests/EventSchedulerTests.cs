/*
 * Checks the shared EventScheduler.Instance in three ways: a one-shot event fires once at its due
 * time, a cyclic event repeats until StopEventScheduler is called, and a cyclic event stopped from
 * within its own handler is not queued again. The scheduler is a singleton, so each test depends
 * only on its own handlers and counters. The third test also shows that an event enqueued after a
 * stop still fires.
 */
using System;
using System.Threading;
using Bravorio.Legacy.Common.EventScheduler;
using Xunit;

namespace Bravorio.Tests
{
    public class EventSchedulerTests
    {
        [Fact]
        public void QueuedEventFiresOnceAtItsTime()
        {
            var fired = new ManualResetEvent(false);
            int count = 0;
            object firedWith = null;
            DateTime due = DateTime.Now.AddMilliseconds(150);
            EventScheduler.Instance.EnqueEvent((s, e) => { firedWith = e; Interlocked.Increment(ref count); fired.Set(); },
                this, EventArgs.Empty, due);

            Assert.True(fired.WaitOne(10000));
            Assert.True(DateTime.Now >= due);
            Assert.Same(EventArgs.Empty, firedWith);
            // Waits 200 ms after the first call to see that the one-shot event does not fire
            // again.
            Thread.Sleep(200);
            Assert.Equal(1, count);
        }

        [Fact]
        public void CyclicEventRepeatsUntilStopped()
        {
            var thirdTime = new ManualResetEvent(false);
            int count = 0;
            EventScheduler.Instance.EnqueEvent((s, e) => { if (Interlocked.Increment(ref count) == 3) thirdTime.Set(); },
                this, EventArgs.Empty, DateTime.Now, TimeSpan.FromMilliseconds(50));
            try
            {
                Assert.True(thirdTime.WaitOne(10000));
            }
            finally
            {
                EventScheduler.Instance.StopEventScheduler();
            }
            // The count is read after the stop. 200 ms covers four 50 ms periods, so any repeat
            // left over would raise it.
            int stoppedAt = count;
            Thread.Sleep(200);
            Assert.Equal(stoppedAt, count);
        }

        [Fact]
        public void CyclicEventStoppedWhileItRunsIsNotQueuedAgain()
        {
            int count = 0;
            Thread schedulerThread = null;
            var stopped = new ManualResetEvent(false);
            var later = new ManualResetEvent(false);
            // the handler itself stops the scheduler, so it is still running when the queue is emptied
            EventScheduler.Instance.EnqueEvent((s, e) => { Interlocked.Increment(ref count); EventScheduler.Instance.StopEventScheduler(); schedulerThread = Thread.CurrentThread; stopped.Set(); },
                this, EventArgs.Empty, DateTime.Now, TimeSpan.FromMilliseconds(50));
            Assert.True(stopped.WaitOne(10000));
            // schedulerThread is assigned before stopped is signalled, so here it holds the thread
            // that ran the handler.
            Assert.True(schedulerThread.Join(10000)); // its thread has left its loop
            EventScheduler.Instance.EnqueEvent((s, e) => later.Set(), this, EventArgs.Empty, DateTime.Now.AddMilliseconds(200));
            // The new event firing shows that the scheduler runs again after a stop. A count that
            // stays at 1 shows the cyclic event was dropped.
            Assert.True(later.WaitOne(10000));
            Thread.Sleep(200);
            Assert.Equal(1, count);
        }
    }
}
