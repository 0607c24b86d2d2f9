using System;
using Bravorio.Legacy.Common.Target;

namespace Bravorio.Legacy.Common.Barcode
{
    /// <summary>
    /// One group of a customer barcode: the scoring (Vcode) of its mode, the number of rounds and
    /// the fire kind. Every change is raised as PracticeGroupChanged with the group; a new mode
    /// also raises GroupModeChanged after the scoring has been picked again from that mode.
    /// </summary>
    public class PracticeGroup
    {
        public event ObjectChangedHandler PracticeGroupChanged;
        public event ObjectChangedHandler GroupModeChanged;

        private Mode7 mode;
        private Vcode7 vcode;
        private int numberOfRounds;
        private int fireKind;

        public PracticeGroup(Mode7 mode, Vcode7 vcode, int numberOfRounds, int fireKind)
        {
            this.mode = mode;
            this.vcode = vcode;
            this.numberOfRounds = numberOfRounds;
            this.fireKind = fireKind;
        }

        public BarcodeCustomer Owner { get; set; }

        /// <summary>
        /// The position of this group in its owner, -1 without one.
        /// </summary>
        public int GroupIndex
        {
            get
            {
                for (int i = 0; Owner != null && i < Owner.NumberOfGroups; i++)
                    if (Owner.GetPracticeGroup(i) == this)
                        return i;
                return -1;
            }
        }

        /// <summary>
        /// A new mode keeps the target: the scoring becomes the first one of the new mode on the
        /// same target, or none.
        /// </summary>
        public Mode7 Mode
        {
            get { return mode; }
            set
            {
                if (mode != value)
                {
                    mode = value;
                    if (vcode != null)
                    {
                        Vcode7[] vcodes = mode.GetVCodeNamesByTargetName(vcode.Target.Identifier);
                        vcode = vcodes.Length > 0 ? vcodes[0] : null;
                    }
                    if (GroupModeChanged != null)
                        GroupModeChanged(this);
                    OnPracticeGroupChanged();
                }
            }
        }

        public Vcode7 Vcode
        {
            get { return vcode; }
            set
            {
                if (vcode != value)
                {
                    vcode = value;
                    OnPracticeGroupChanged();
                }
            }
        }

        public int NumberOfRounds
        {
            get { return numberOfRounds; }
            set
            {
                if (numberOfRounds != value)
                {
                    numberOfRounds = value;
                    OnPracticeGroupChanged();
                }
            }
        }

        public int FireKind
        {
            get { return fireKind; }
            set
            {
                if (fireKind != value)
                {
                    fireKind = value;
                    OnPracticeGroupChanged();
                }
            }
        }

        /// <summary>
        /// Drops every handler, so a group taken out of its barcode drives nothing any more.
        /// </summary>
        public void ReleaseAll()
        {
            PracticeGroupChanged = null;
            GroupModeChanged = null;
        }

        private void OnPracticeGroupChanged()
        {
            if (PracticeGroupChanged != null)
                PracticeGroupChanged(this);
        }
    }
}
