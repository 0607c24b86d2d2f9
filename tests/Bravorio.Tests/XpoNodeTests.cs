/*
 * Tests two change-tracking helpers over XPO sessions: XpoNode, using Club nodes whose parent is
 * set through Owner, and XpoObjectSaver, using Shooter objects that count their own saves. Each
 * test attaches named handlers to the helpers' static events so its finally block can detach them.
 * The node test steps through a change, a partial save, a full save, a deletion and a transient
 * edit in that order, and each step's assertions rely on the state the step before left behind.
 */
using System;
using System.Collections.Generic;
using Bravorio.Legacy.Common.Nugget;
using DevExpress.Xpo;
using Xunit;

namespace Bravorio.Tests
{
    /// <summary>
    /// XpoNode and XpoObjectSaver keep their changed objects in static lists, so these run in one class.
    /// </summary>
    public class XpoNodeTests
    {
        /// <summary>
        /// Minimal XpoNugget whose Parent is whatever Owner holds, giving a two-level hierarchy.
        /// Children is always a new empty list.
        /// </summary>
        private class Club : XpoNugget
        {
            public Club(Session session) : base(session) { }
            public object Owner { get; set; }
            /// <summary>
            /// A null Owner makes the node a root, so region has no parent above it.
            /// </summary>
            public override object Parent { get { return Owner; } }
            public override List<object> Children { get { return new List<object>(); } }
        }

        /// <summary>
        /// Plain XPBaseObject with one fixed Guid per instance. Saved counts OnSaving calls so the
        /// test can check how many times each object was saved.
        /// </summary>
        private class Shooter : XPBaseObject, IXpoObject
        {
            private readonly Guid mOid = Guid.NewGuid();
            public Shooter(Session session) : base(session) { }
            public Guid Oid { get { return mOid; } }
            public int Saved { get; private set; }
            protected override void OnSaving() { Saved++; }
        }

        [Fact]
        public void ChangedNodesAreTrackedAndSaved()
        {
            // Flushes anything left pending, so the later count of two changed nodes covers only
            // region and club.
            XpoNode.SaveAll();
            var session = new Session();
            var region = new Club(session) { Owner = null };
            // The root is named before any handler is attached, so all counters start at zero.
            region.SetNameNative("Region");
            var club = new Club(session) { Owner = region };
            Assert.NotEqual(Guid.Empty, club.UniqueIdentifier);
            Assert.NotEqual(region.UniqueIdentifier, club.UniqueIdentifier);

            int nodeChanged = 0, anyChanged = 0, allSaved = 0;
            EventHandler onAny = (s, e) => anyChanged++;
            EventHandler onAllSaved = (s, e) => allSaved++;
            club.NodeChanged += (s, e) => nodeChanged++;
            XpoNode.AnyNodeChanged += onAny;
            XpoNode.AllNodesSaved += onAllSaved;
            try
            {
                club.Name = "Club";
                club.Name = "Club";          // same name: no change
                // Both counters stay at 1 because the repeated assignment is ignored.
                Assert.Equal(1, nodeChanged);
                Assert.Equal(1, anyChanged);
                Assert.True(club.IsChanged);
                Assert.True(XpoNode.IsAnyNodeChanged);
                // FullName joins the names root first with a backslash.
                Assert.Equal(@"Region\Club", club.FullName);

                region.Name = "North";
                // FullName follows the parent's current name, so renaming region changes club's
                // FullName without touching club.
                Assert.Equal(@"North\Club", club.FullName);
                Assert.Equal(2, XpoNode.GetNumberOfNodesChanged());

                // Saving one of the two pending nodes leaves one pending, and AllNodesSaved does
                // not fire while any node remains.
                XpoNode.SaveSomeObjects(1);
                Assert.Equal(1, XpoNode.GetNumberOfNodesChanged());
                Assert.Equal(0, allSaved);
                XpoNode.SaveAll();
                Assert.False(XpoNode.IsAnyNodeChanged);
                Assert.False(club.IsChanged);
                Assert.False(region.IsChanged);
                Assert.Equal(1, allSaved);

                club.IsDeleted = true;
                Assert.True(club.IsChanged);
                // Only a loose check that DeleteDate is later than one day before CreationDate.
                Assert.True(club.DeleteDate > club.CreationDate.AddDays(-1));

                club.SetTransient();          // transient objects are not saved or announced
                int before = anyChanged;
                club.Name = "Temporary";
                Assert.Equal(before, anyChanged);
                XpoNode.SaveAll();
                // The transient club is skipped by SaveAll, so it stays changed.
                Assert.True(club.IsChanged);
            }
            finally
            {
                XpoNode.AnyNodeChanged -= onAny;
                XpoNode.AllNodesSaved -= onAllSaved;
                // Runs even when an assertion fails, because the transient step leaves club
                // changed.
                XpoNode.ReleaseAllUnsafedObjects();
            }
        }

        [Fact]
        public void ObjectSaverSavesEachChangedObjectOnce()
        {
            var session = new Session();
            var first = new Shooter(session);
            var second = new Shooter(session);
            int anyChanged = 0, allSaved = 0;
            EventHandler onAny = (s, e) => anyChanged++;
            EventHandler onAllSaved = (s, e) => allSaved++;
            XpoObjectSaver.AnyObjectChanged += onAny;
            XpoObjectSaver.AllObjectsSaved += onAllSaved;
            try
            {
                XpoObjectSaver.AddChangedObject(first);
                XpoObjectSaver.AddChangedObject(second);
                // Adding first again does not duplicate it. The count stays 2, and
                // AnyObjectChanged fired once, on the first addition.
                XpoObjectSaver.AddChangedObject(first);
                Assert.Equal(1, anyChanged);
                Assert.Equal(2, XpoObjectSaver.NumberOfUnsavedObjects);

                XpoObjectSaver.SaveSomeObjects(1);
                Assert.Equal(1, XpoObjectSaver.NumberOfUnsavedObjects);
                Assert.Equal(0, allSaved);
                XpoObjectSaver.SaveAll();
                Assert.False(XpoObjectSaver.IsAnyNodeChanged);
                // Saved equals 1 for each Shooter, so SaveSomeObjects and SaveAll together saved
                // each object exactly once.
                Assert.Equal(1, first.Saved);
                Assert.Equal(1, second.Saved);
                Assert.Equal(1, allSaved);
            }
            finally
            {
                XpoObjectSaver.AnyObjectChanged -= onAny;
                XpoObjectSaver.AllObjectsSaved -= onAllSaved;
            }
        }
    }
}
