/*
 * Holds one process-wide object, created eagerly and reachable only through Instance, which
 * XpoNode's save methods lock on.
 */
namespace Bravorio.Legacy.Common.Nugget
{
    public class CrossThreadSemaphore
    {
        private static CrossThreadSemaphore sInstance = new CrossThreadSemaphore();
        private CrossThreadSemaphore()
        { 
        
        }
        public static CrossThreadSemaphore Instance
        {
            get
            {
                return sInstance;
            }
        }
    }
}
