/*
 * The constructor starts a thread running ThreadMethode; StopThread waits up to ten seconds for it
 * to finish, then aborts it.
 */
using System.Threading;

namespace Bravorio.Legacy.Common.LonAssembly
{
    public class ThreadExample
    {
        private Thread mThread;

        public ThreadExample()
        {
            mThread = new Thread(new ThreadStart(ThreadMethode));
            mThread.Start();
        }

        private void ThreadMethode()
        {
        }

        public void StopThread()
        {
            if (mThread != null && mThread.IsAlive && !mThread.Join(10000))
                mThread.Abort();
        }
    }
}
