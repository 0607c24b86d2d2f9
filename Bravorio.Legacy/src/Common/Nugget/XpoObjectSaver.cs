/*
 * Process-wide queue of changed XPO objects, keyed by Oid and saved later in batches.
 * AddChangedObject queues an object and raises AnyObjectChanged when the queue goes from empty to
 * non-empty. SaveAll and SaveSomeObjects save and dequeue entries and raise AllObjectsSaved once
 * nothing is left. Both save paths take sChangedObjectsSemaphore first and
 * CrossThreadSemaphore.Instance second.
 */
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Bravorio.Legacy.Common.Nugget
{

    public class XpoObjectSaver
    {
        private static readonly log4net.ILog sLog = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Queued objects must derive from XPBaseObject, because both save paths cast to it.
        /// </summary>
        private static Dictionary<Guid, IXpoObject> sChangedObjects = new Dictionary<Guid, IXpoObject>();
        private static object sChangedObjectsSemaphore = new object();

        /// <summary>
        /// A second add with the same Oid is ignored and the first instance is kept. The event is
        /// raised outside the lock and only on the change from empty to one entry; for example,
        /// adding a third distinct object raises nothing.
        /// </summary>
        public static void AddChangedObject(IXpoObject changedObject)
        {
            bool lTouch = false;

            lock (sChangedObjectsSemaphore)
            {
                if (!sChangedObjects.ContainsKey(changedObject.Oid))
                {
                    sChangedObjects.Add(changedObject.Oid, changedObject);
                    lTouch = sChangedObjects.Count == 1;
                }
            }

            if (lTouch)
                OnAnyObjectChanged();
        }

        public static event EventHandler AnyObjectChanged;

        private static void OnAnyObjectChanged()
        {
            if (AnyObjectChanged != null)
                AnyObjectChanged(null, EventArgs.Empty);
        }


        public static event EventHandler AllObjectsSaved;

        private static void OnAllObjectSaved()
        {
            if (AllObjectsSaved != null)
                AllObjectsSaved(null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs up to three passes. A pass stops at the first object that fails, so a later pass
        /// retries it. AllObjectsSaved fires only if the queue ends empty.
        /// </summary>
        public static void SaveAll()
        {
            for (int i = 0; IsAnyNodeChanged && i < 3; ++i)
                TrySaveAll();
            if (!IsAnyNodeChanged)
                OnAllObjectSaved();
        }

        private static void TrySaveAll()
        {
            lock (sChangedObjectsSemaphore)
            {
                lock (CrossThreadSemaphore.Instance)
                {
                    // Saved and disposed objects leave the queue. Any other exception keeps the
                    // object queued and ends this pass; without the break the loop would retry the
                    // same first key forever.
                    while (sChangedObjects.Keys.Count > 0)
                    {
                        Guid lId = sChangedObjects.Keys.ElementAt(0);
                        DevExpress.Xpo.XPBaseObject lBaseObject = ( DevExpress.Xpo.XPBaseObject )sChangedObjects[lId];
                        try
                        {
                            lBaseObject.Save();
                            sChangedObjects.Remove(lId);
                        }
                        catch (System.ObjectDisposedException)
                        {
                            sChangedObjects.Remove(lId);
                            sLog.Error( "XpoObjectSaver.TrySaveAll.ObjectDisposedException" );
                        }
                        catch (Exception e)
                        {
                            sLog.Error("XpoObjectSaver.TrySaveAll.Exception", e);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves at most maxNumberOfObjects entries from a snapshot of the keys; if
        /// CrossThreadSemaphore cannot be taken within 10 ms, nothing is saved this call. A failing
        /// object stays queued and the loop moves on. Example: with five queued and a maximum of 2,
        /// the first two keys are attempted and three remain.
        /// </summary>
        public static void SaveSomeObjects( int maxNumberOfObjects )
        {
            if (!IsAnyNodeChanged)
                return;

            lock (sChangedObjectsSemaphore)
            {
                Guid[] lSaveKeys = sChangedObjects.Keys.ToArray();
                if (Monitor.TryEnter( CrossThreadSemaphore.Instance, 10 ))
                {
                    for (int lIndex = 0; lIndex < maxNumberOfObjects && lIndex < lSaveKeys.Length; ++lIndex)
                    {
                        Guid lId = lSaveKeys[lIndex];
                        try
                        {
                            ( ( DevExpress.Xpo.XPBaseObject )sChangedObjects[lId] ).Save();
                            sChangedObjects.Remove(lId);
                        }
                        catch (System.ObjectDisposedException)
                        {
                            sChangedObjects.Remove(lId);
                            sLog.Error("XpoObjectSaver.SaveSomeObjects.ObjectDisposedException");
                        }
                        catch (Exception e)
                        {
                            sLog.Error("XpoObjectSaver.SaveSomeObjects.Exception", e);
                        }
                    }
                    Monitor.Exit( CrossThreadSemaphore.Instance );
                }
            }
            if (!IsAnyNodeChanged)
                OnAllObjectSaved();
           
        }

        public static int NumberOfUnsavedObjects
        {
            get
            {
                return sChangedObjects.Count;
            }
        }

        public static bool IsAnyNodeChanged
        {
            get
            {
                return sChangedObjects.Count > 0;
            }
        }
    }


}
