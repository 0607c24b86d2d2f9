/*
 * Base class for XPO-persisted nodes that records edits and saves them later. Setters report a
 * change through RaiseNodeChanged, which stamps the modify time, puts the node into a static queue
 * keyed by its GUID and raises the per-node and global change events. SaveSomeObjects saves a
 * bounded batch and SaveAll empties the queue; both hold the CrossThreadSemaphore singleton while
 * saving, and AllNodesSaved fires when the queue is found empty afterwards. OnSaving compares the
 * save stamp with VersionDate to skip unchanged writes, then records the modify stamp as saved,
 * which is the pair IsChanged compares.
 */
using System;

using System.Reflection;
using DevExpress.Xpo;

using System.Collections.Generic;
using System.Threading;

namespace Bravorio.Legacy.Common.Nugget
{
    // for optimizing, set -> to false
	[OptimisticLocking(false)]
    public abstract class XpoNode : XPBaseObject, INode, INamed
    {
        /// <summary>
        /// Sentinel tick values. The max one marks a node never saved, and the min one marks a
        /// modify or delete date never set. Only dates later than the min sentinel count as set,
        /// because every check uses &lt;= or &gt; against it.
        /// </summary>
        private const long cDateTimeMaxTicks = 3155378975999970000L;
        private const long cDateTimeMinTicks = 552877920000000000L;

        private static readonly log4net.ILog sLog = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set by SetTransient. While it is true, RaiseNodeChanged ignores changes and SaveAll
        /// drops the node from the queue without saving it.
        /// </summary>
        protected bool mIsTransient = false;

		protected string mName = String.Empty;
		[Persistent]
		protected DateTime mCreationDate = DateTime.Now; 
		/// <summary>
		/// The primary key is not generated by XPO. AfterConstruction assigns it, and the same
		/// value keys the static change queue.
		/// </summary>
		[Persistent("UniqueIdentifier"), Key(AutoGenerate=false)]
		public Guid mUniqueIdentifier; 

        // save date
        private DateTime mLastSaveDate = new DateTime(cDateTimeMaxTicks);
        /// <summary>
        /// A new node starts with the save stamp at the max sentinel and the modify stamp at the
        /// min sentinel. The two differ, so IsChanged is true until the first save. A delete stamp
        /// at the min sentinel means not deleted.
        /// </summary>
        private DateTime mLastModifyDate = new DateTime(cDateTimeMinTicks);
        private DateTime mDeleteDate = new DateTime(cDateTimeMinTicks);
        
		// Fürs loggen der einzelnen Changes
		private static bool sEnableDebugOutput = false;
        public XpoNode(Session session) : base(session) { }

		public XpoNode() { }

        /// <summary>
        /// Sets the name field directly, so no change event or queueing happens.
        /// </summary>
        public XpoNode(string name)
        {
            mName = name;
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();

            // This GUID must exist before the first RaiseNodeChanged, since the change queue is
            // keyed by it.
            mUniqueIdentifier = Guid.NewGuid();
        }



        #region Events

        /// <summary>
        /// Nodes waiting to be saved, shared by all instances. Keying by UniqueIdentifier means
        /// repeated changes to one node queue it only once. Writers lock on this dictionary.
        /// </summary>
        private static Dictionary<Guid, XpoNode> sChangedObjects = new Dictionary<Guid, XpoNode>();

        // static
        public static event EventHandler AnyNodeChanged;
        /// <summary>
        /// Raised with a null sender once a save pass finds the queue empty.
        /// </summary>
        public static event EventHandler AllNodesSaved;
        private static void OnAllNodesSaved()
        {
            if (AllNodesSaved != null)
                AllNodesSaved(null, EventArgs.Empty);
        }

        // not static
        public event EventHandler NodeChanged;

        /// <summary>
        /// The events are suppressed while XPO loads the object or while
        /// DisabledAdditionalNodeChangedEvents is set. RaiseNodeChanged has already queued the node
        /// by then, so only the notifications are skipped.
        /// </summary>
        private void OnNodeChanged(object sender)
        {
            if (!this.IsLoading && !DisabledAdditionalNodeChangedEvents)
            {
                if (NodeChanged != null)
                    NodeChanged(sender, EventArgs.Empty);

                if (AnyNodeChanged != null)
                    AnyNodeChanged(sender, EventArgs.Empty);
            }
        }

        #endregion

        #region Accessors (for Oasis)
        public Guid UniqueIdentifier { get { return mUniqueIdentifier; } }

        public virtual string Name
        {
            get { return mName; }
            // During loading the value is stored silently. Afterwards only a real change is
            // stored, and it is reported with the old and new names in the event args.
            set
            {
                if (this.IsLoading)
                    mName = value;
                else if (mName != value)
                {
                    object oldValue = mName;
                    mName = value;
                    this.RaiseNodeChanged(this, new XpoPropertyChangedEventArgs(MethodBase.GetCurrentMethod(), oldValue, value));
                }
            }
        }
        /// <summary>
        /// SHOULD NOT BE USED! Only for importing from old Bravorio-Legacy Versions 
        /// </summary>
        /// <param name="name"></param>
        public void SetNameNative(string name)
        {
            // Skips the change check, queueing and events, so the node is not marked for saving.
            mName = name;
        }
        public DateTime CreationDate { get { return mCreationDate; } }
        public DateTime LastModifyDate
        {
            get
            {
                // While XPO is saving, the raw field is returned, sentinel included. Otherwise a
                // never-modified node reports its CreationDate.
                if (IsSaving)
                    return mLastModifyDate;
                else
                    if (mLastModifyDate.Ticks <= cDateTimeMinTicks)
                        return CreationDate;
                    else
                        return mLastModifyDate;
            }
            set
            {
                // A value assigned while loading also becomes the save stamp, so a freshly loaded
                // node has equal stamps and IsChanged is false. Other assignments move only the
                // modify stamp.
                if (this.IsLoading)
                    mLastSaveDate = value;
                mLastModifyDate = value;
            }
        }

		public DateTime DeleteDate
		{
			get
			{
				return mDeleteDate;
			}
			// While loading, the stored date is taken with no side effects. Otherwise a changed
			// date later than the min sentinel calls OnDeleted. Setting the sentinel back makes no
			// such call and does not queue the node.
			set
			{
				if (this.IsLoading)
					mDeleteDate = value;
				else if (mDeleteDate != value) 
				{
					mDeleteDate = value;
					if (mDeleteDate.Ticks > cDateTimeMinTicks)
						this.OnDeleted();
				}
			}
		}
        public bool IsChanged
        {
            get
            {
                // Becomes false once OnSaving copies the modify stamp into the save stamp, and
                // true again when RaiseNodeChanged restamps the modify time.
                return mLastModifyDate.CompareTo(mLastSaveDate) != 0;
            }
        }

        #endregion

        #region ObjectHandling

        /// <summary>
        /// Skips the base save logic when the save stamp already equals VersionDate. Example: a
        /// node modified at time T and saved has save stamp T, so a later save with no edits finds
        /// VersionDate T and skips. A failing base call puts the node back in the queue and is only
        /// logged. In every case the modify stamp is then recorded as saved.
        /// </summary>
        protected override void OnSaving()
		{
            if (mLastSaveDate.CompareTo(VersionDate) != 0)
            {
                try
                {
                    base.OnSaving();

                }
                catch (Exception ex)
                {
                    if (!sChangedObjects.ContainsKey(this.UniqueIdentifier))
                        sChangedObjects.Add(this.UniqueIdentifier, this);
                    sLog.Error(ex);
                }
            }
			mLastSaveDate = mLastModifyDate;
		}

		/// <summary>
		/// Stamps the modify time and queues the node under the same dictionary lock that the save
		/// passes and GetInfoOfChangedObjects take.
		/// </summary>
		private void SetObjectToBeSaved()
		{
            lock (sChangedObjects)
            {
                mLastModifyDate = DateTime.Now;
                if (!sChangedObjects.ContainsKey(this.UniqueIdentifier))
                    sChangedObjects.Add(this.UniqueIdentifier, this);
            }
        }

        /// <summary>
        /// Saves at most numberOfObjects queued nodes per call. Example: with 5 requested and 3
        /// queued, all 3 keys go into the snapshot; with 2 requested, only the first 2 in
        /// dictionary order do. A node leaves the queue whether it saves or fails, so a failure is
        /// logged and not retried.
        /// </summary>
        public static void SaveSomeObjects(Int32 numberOfObjects)
        {
            // With nothing queued the method returns without raising AllNodesSaved.
            if (!IsAnyNodeChanged)
                return;

            // build live snapshot
            lock (sChangedObjects)
            {
                // Keys are copied first because the loop below removes entries, which a live key
                // enumeration would not allow.
                var someObjects = new List<Guid>();
                var enumer = sChangedObjects.Keys.GetEnumerator();
                for (int n = 0; enumer.MoveNext() && n < numberOfObjects && n < sChangedObjects.Count; n++)
                {
                    someObjects.Add(enumer.Current);
                }
                //lets wait hear for 10 ms, than skip if it got locked
                if (System.Threading.Monitor.TryEnter(CrossThreadSemaphore.Instance, 10))
                {
                    // save only recent snapshot
                    foreach (Guid read in someObjects)
                    {
                        // Reached only when the semaphore was taken within 10 ms. SaveAll takes
                        // the semaphore before the dictionary lock, the reverse of this method,
                        // and the bounded wait keeps this method from blocking on it. On timeout
                        // nothing is saved and the queue is left for the next call.
                        var node = sChangedObjects[read];
                        try
                        {
                            node.Save();
                            sChangedObjects.Remove(read);
                        }
                        catch (ObjectDisposedException)
                        {
                            sChangedObjects.Remove(read);
                            sLog.Error("XpoNode.SaveSomeObjects.ObjectDisposedException");
                        }
                        catch (Exception exception)
                        {
                            sLog.Error("XpoNode.SaveSomeObjects.Exception", exception);
                            sChangedObjects.Remove(read);
                        }
                    }
                    Monitor.Exit(CrossThreadSemaphore.Instance);
                }
            }

            // Checked after both locks are released. A timeout that leaves nodes queued raises
            // nothing.
            if (!IsAnyNodeChanged)
            {
                OnAllNodesSaved();

            }
        }
        /// <summary>
        /// SHOULD NEVER BE INVOKED INSIDE MAIN THREAD
        /// </summary>
		public static void SaveAll()
		{
            // Returns at once on an empty queue, so AllNodesSaved is not raised in that case.
            while (sChangedObjects.Count == 0)
                return;

            // Takes the semaphore first and then the dictionary lock, and holds both until the
            // queue is empty. Unlike SaveSomeObjects, the wait here is unbounded.
            lock (CrossThreadSemaphore.Instance)
            {
                lock (sChangedObjects)
                {
                    // Each pass takes whichever node enumerates first and removes it whatever the
                    // outcome, so the same node is not retried. A fresh enumerator is made each
                    // time because the removal invalidates the previous one.
                    while (sChangedObjects.Values.Count > 0)
                    {
                        var enumerator = sChangedObjects.Values.GetEnumerator();
                        enumerator.MoveNext();
                        XpoNode node = enumerator.Current;
                        // Transient nodes are dropped without being saved.
                        if (!node.mIsTransient)
                        {
                            try
                            {
                                node.Save();
                                sChangedObjects.Remove(node.UniqueIdentifier);
                            }
                            catch (ObjectDisposedException)     // XpoNode properbly deleted
                            {
                                sLog.Error("XpoNode.SaveAll.ObjectDisposedException");
                                sChangedObjects.Remove(node.UniqueIdentifier);
                            }
                            catch (Exception ex)
                            {
                                sLog.Error("XpoNode.SaveAll.Exception", ex);
                                sChangedObjects.Remove(node.UniqueIdentifier);
                            }
                        }
                        else
                            sChangedObjects.Remove(node.UniqueIdentifier);
                    }
                }
            }
            // Read outside the locks. Raises AllNodesSaved when the drain left the queue empty.
            if (sChangedObjects.Count == 0)
                OnAllNodesSaved();
		}

       

        /// <summary>
        /// Forgets every queued node without saving it and raises no event. The nodes keep their
        /// stamps, so IsChanged stays true for them.
        /// </summary>
        public static void ReleaseAllUnsafedObjects()
        {
            lock (sChangedObjects)
            {
                sChangedObjects.Clear();
            }
        }

		/// <summary>
		/// The date OnSaving compares with the save stamp. It is LastModifyDate, or CreationDate
		/// while that value is still the min sentinel, which can happen during saving because the
		/// getter then returns the raw field.
		/// </summary>
		public DateTime VersionDate
		{
			get
			{
				if (LastModifyDate.Ticks > cDateTimeMinTicks)
					return LastModifyDate;
				else
					return CreationDate;
			}
		}
		public virtual bool IsDeleted
		{
			// Deleted means the delete date is later than the min sentinel.
			get { return mDeleteDate.Ticks > cDateTimeMinTicks; }
			set
			{
				// Only a real change acts. True stamps the delete date now, which calls OnDeleted
				// outside loading. False resets the date to the sentinel and stamps the modify
				// time. Either way the change is then reported and queued.
				if (IsDeleted != value)
				{
					object oldValue = IsDeleted;
					if (value)
						DeleteDate = DateTime.Now;
					else
					{
						DeleteDate = new DateTime(cDateTimeMinTicks);
						LastModifyDate = DateTime.Now;
					}
					this.RaiseNodeChanged(this, new XpoPropertyChangedEventArgs(MethodBase.GetCurrentMethod(), oldValue, value));
				}
			}
		}
		public void SetTransient()
		{
			// Only flips the flag. A node already in the queue stays there.
			mIsTransient = true;
		}
		public void SetPersistent()
		{
			mIsTransient = false;
			// Clearing the flag and reporting a change queues the node for the next save pass. The
			// node itself is passed as the new value.
			this.RaiseNodeChanged(this, new XpoPropertyChangedEventArgs(MethodBase.GetCurrentMethod(), null, this));
		}

        #endregion

        #region IEnumNodes
        /// <summary>
        /// Process-wide switch read by OnNodeChanged. It silences both change events but not
        /// queueing.
        /// </summary>
        public static bool DisabledAdditionalNodeChangedEvents { get; set; }
        public static bool IsAnyNodeChanged { get { return sChangedObjects.Count > 0; } }
        public static Int32 GetNumberOfNodesChanged() { return sChangedObjects.Count; }
        /// <summary>
        /// Lists each queued node as Name:TypeName on its own line, built under the dictionary
        /// lock.
        /// </summary>
        public static string GetInfoOfChangedObjects() 
        {
            string result = string.Empty;
            lock (sChangedObjects)
            {
                foreach (XpoNode node in sChangedObjects.Values)
                {
                    result = string.Format("{0}{1}:{2}\n", result, node.Name,  node.GetType().Name);
                }
            }
            return result; 
        }
        /// <summary>
        /// Entry point for every change. Transient nodes are ignored entirely; all others are
        /// stamped, queued and announced. An override has to reach this base method, or the node is
        /// never queued.
        /// </summary>
        public virtual void RaiseNodeChanged(object sender, XpoPropertyChangedEventArgs args)
        {
			// no changes to transient objects
			if (!mIsTransient)
            {
				// Logs only when log4net debug is on and the static sEnableDebugOutput switch,
				// false by default, is set. It then logs the first change since the last save and
				// changes to nodes never saved or modified.
				if (sLog.IsDebugEnabled && sEnableDebugOutput)
				{ 
					bool newobject = !this.IsChanged;
					bool isNewRecord = (mLastSaveDate.Ticks >= cDateTimeMaxTicks) && mLastModifyDate.Ticks <= cDateTimeMinTicks;
					if (newobject || isNewRecord)
					{
						string debugString = string.Format("{0} {1}:{2} Sender:'{3}' ", isNewRecord ? "new..." : "changed...",
							this.GetType().Name,	this.Name, sender);
						// A reference comparison with the shared Empty instance, whose MethodBase
						// is null, skips the method details.
						if( args != XpoPropertyChangedEventArgs.Empty )
							debugString = string.Format("{0} Called Method:'{1}', Old Value:'{2}', New Value:'{3}'", debugString, 
								args.MethodBase.Name, args.OldValue, args.NewValue);
						sLog.DebugFormat("{0}:{1}", debugString,  this.ToString());
					}
				}
                // Queueing comes before the events, so handlers already see the node in the queue
                // with a fresh modify stamp.
                SetObjectToBeSaved();
                OnNodeChanged(sender);
            }
        }
        #endregion
	}

    /// <summary>
    /// Carries the member that made a change, taken from MethodBase.GetCurrentMethod in the
    /// callers, together with its old and new values. Inside a property setter that member is the
    /// setter method.
    /// </summary>
    public class XpoPropertyChangedEventArgs : EventArgs
	{
        public XpoPropertyChangedEventArgs(MethodBase methodBase, object oldValue, object newValue)
        {
            MethodBase = methodBase;
            OldValue = oldValue;
            NewValue = newValue;
        }

		public MethodBase MethodBase { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }

        /// <summary>
        /// Shared instance with all values null. RaiseNodeChanged compares against it by reference.
        /// </summary>
        public static XpoPropertyChangedEventArgs Empty = new XpoPropertyChangedEventArgs(null, null, null);
	}
}
