/*
 * Extends Barcode with an editable list of practice groups, each holding a mode, a Vcode7, a round
 * count and a fire kind, and keeps that list and the inherited digit strings in step in both
 * directions. PracticeGroupChanged packs the groups, the legalisation digit, the external number
 * and the mode's dictionary group index into digit strings and raises BarcodeChanged. It runs when
 * a subscribed group reports a change, after group list edits, and after the ExternalNumber,
 * Legalisation and Identifier setters. CreateGroupsBecauseOfDigitStrings does the reverse after
 * SetValues, Clone and TransferDataTo load digit strings.
 */
using System;
using System.Collections;
using System.Drawing;


namespace Bravorio.Legacy.Common.Barcode
{
	public class BarcodeCustomer : Barcode
	{
        private Target.Target7Container targetContainer;
		private Target.Mode7 mode;
		private int externalNumber;
		private int legalisation;
        private ArrayList practiceGroups = new ArrayList();

		#region creator
        /// <summary>
        /// A non-empty barcodeString must have at least six characters. Character 2 gives the
        /// legalisation and characters 3 to 5 the external number, so "7112345" yields 1 and 234. A
        /// part that fails to parse leaves 0. The container must offer at least one mode, and one
        /// default group is created.
        /// </summary>
        public BarcodeCustomer(Dictionary.Dictionary7 dictionary, Target.Target7Container targetContainer, string identifier, string parentIdentifier,
            string barcodeString) : base(dictionary, identifier, parentIdentifier)
        {
            if (!string.IsNullOrEmpty(barcodeString))
            {
                int.TryParse(barcodeString.Substring(2, 1), out this.legalisation);
                int.TryParse(barcodeString.Substring(3, 3), out this.externalNumber);
            }

            this.targetContainer = targetContainer;
			mode = (Target.Mode7)targetContainer.GetModes()[0];
            CreateNewGroup();
		}

        /// <summary>
        /// Same as the other constructor but with an empty parent identifier and without reading a
        /// barcode string.
        /// </summary>
        public BarcodeCustomer(Dictionary.Dictionary7 dictionary, Target.Target7Container targetContainer, string identifier, bool isSystem)
            : base(dictionary, identifier, "")
        {
			this.isSystem = isSystem;
			this.targetContainer = targetContainer;
			mode = (Target.Mode7)targetContainer.GetModes()[0];
            CreateNewGroup();
		}
		#endregion

		#region properties

        /// <summary>
        /// Marks customer barcodes by appending an asterisk to the inherited path.
        /// </summary>
        public override string Path
        {
            get { return base.Path + "*"; }
        }

        #region overwritten methods (update for practice groups!)
        /// <summary>
        /// Rebuilds the groups from the digit strings. Example "710235002309": '7' selects 4-bit
        /// rounds, and the digit 5 at index 5 selects the long layout with mode 02 and value 309.
        /// That value gives rounds 309 % 16 = 5, Vcode id 3 and fire kind 0. The new groups are not
        /// fed back through PracticeGroupChanged, so the digit strings stay as read.
        /// </summary>
        private void CreateGroupsBecauseOfDigitStrings()
        {
            // Gruppen löschen
            for (int i = 0; i < practiceGroups.Count; i++)
            {
                PracticeGroup g = (PracticeGroup)practiceGroups[i];
                g.ReleaseAll();
                // Unsubscribing keeps the discarded groups from regenerating this barcode's digit
                // strings.
                g.PracticeGroupChanged -= PracticeGroupChanged;
            }
            practiceGroups.Clear();
            for (int i = 0; i < digitStrings.Length; i++)
            {
                string s = digitStrings[i];
                if (s.StartsWith("0"))
                    s = s.Substring(1);
                // A leading '7' means four bits per round count, otherwise eight.
                bool isCCode = (s[0] == '7');
                // The digit at index 5 tells the layouts apart: above 4 means a two-digit mode
                // index at 7 and 8 with the value from 9, otherwise mode 0 with the value from 7.
                int numberOfGroup = int.Parse(s.Substring(5, 1));
                int offset = 7;
                int indexOfFirstGroup = this.practiceGroups.Count;
                if (numberOfGroup > 4)
                {
                    offset = 9;
                    mode = targetContainer.GetMode(int.Parse(s.Substring(7, 2)));
                }
                else
                    mode = targetContainer.GetMode(0);
                // Decimal division keeps the lower digits as a fraction, and the (int) casts after
                // each % drop that fraction. This peels the groups off from the last one packed
                // until the number falls to 1 or below.
                decimal n = decimal.Parse(s.Substring(offset));
                while (n > decimal.One)
                {
                    int numberOfRounds;

                    if (isCCode)
                    {
                        numberOfRounds = (int)(n%16);
                        n /= 16;
                    }
                    else
                    {
                        numberOfRounds = (int)(n%256);
                        n /= 256;
                    }
                    Target.Vcode7 vcode = mode.GetVcodeById((int)(n%16));
                    n /= 16;
                    int fireKind = (int)(n%4) - 1;
                    n /= 4;

                    PracticeGroup g = new PracticeGroup(mode, vcode, numberOfRounds, fireKind);
                    g.Owner = this;
                    // Inserting at this string's first slot puts the groups, decoded last first,
                    // back into their packed order.
                    this.practiceGroups.Insert(indexOfFirstGroup, g);
                    g.PracticeGroupChanged += PracticeGroupChanged;
                }
            }
        }

        /// <summary>
        /// Groups are rebuilt only when field 9 produced digit strings; otherwise the default group
        /// from the constructor stays.
        /// </summary>
        public override void SetValues(ArrayList values)
        {
            base.SetValues(values);
            if (digitStrings != null)
                CreateGroupsBecauseOfDigitStrings();
        }

        private void PracticeGroupChanged(object Group)
        {
            bool useCBarcode = true;
            for (int i = 0; useCBarcode && i < practiceGroups.Count; i++)
                if (((PracticeGroup)practiceGroups[i]).NumberOfRounds > 15)
                    useCBarcode = false;
            // Seven groups fit in one barcode while every round count is 15 or less, and five when
            // any count needs eight bits.
            int groupsPerBarcode = useCBarcode ? 7 : 5;
            // Create codes
            int n = (practiceGroups.Count - 1) / groupsPerBarcode + 1;
            digitStrings = new string[n];
            for (int numberOfBarcode = 0; numberOfBarcode < n; numberOfBarcode++)
            {
                decimal value = 0;
                for (int i = numberOfBarcode * groupsPerBarcode; i < (numberOfBarcode + 1) * groupsPerBarcode && i < practiceGroups.Count; i++)
                {
                    PracticeGroup g = (PracticeGroup)practiceGroups[i];
                    if (g.Vcode != null)
                    {
                        // Packs each group as fire kind + 1 (base 4), Vcode id (base 16) and
                        // rounds (base 16 or 256). Example: fire kind 0, id 3 and 5 rounds give
                        // ((1 * 16) + 3) * 16 + 5 = 309.
                        value = value * 4 + g.FireKind + 1;
                        value = value * 16 + (int)g.Vcode.GetIds()[0];
                        value = value * (useCBarcode ? 16 : 256) + g.NumberOfRounds;
                    }
                }
                // The filter "9002" with group index 0 writes the short layout, with count n - 1
                // and no mode digits. Otherwise the count is written as n + 4 plus a two-digit
                // group index. Legalisation 1, external number 23, index 2 and value 309 give
                // "710235002309".
                if (filter == "9002" && mode.DictionaryGroupIndex == 0)
                    digitStrings[numberOfBarcode] = string.Format("{0}{1}{2:000}{3}{4}{5}", useCBarcode ? '7' : '6', legalisation, externalNumber, n - 1, numberOfBarcode, value);
                else
                    digitStrings[numberOfBarcode] = string.Format("{0}{1}{2:000}{3}{4}{5:00}{6}", useCBarcode ? '7' : '6', legalisation, externalNumber, n + 4, numberOfBarcode, mode.DictionaryGroupIndex, value);
            }
            OnBarcodeChanged();
        }

		private void PracticeGroupChanged_old(object Group)
		{
            bool useCBarcode = true;
            for (int i = 0; useCBarcode && i < practiceGroups.Count; i++)
                if (((PracticeGroup)practiceGroups[i]).NumberOfRounds > 15)
                    useCBarcode = false;
            int groupsPerBarcode = useCBarcode ? 7 : 5;

            // Create codes
            int n = (practiceGroups.Count - 1) / groupsPerBarcode + 1;
            digitStrings = new string[n];
			for (int numberOfBarcode = 0; numberOfBarcode < n; numberOfBarcode++)
			{
                digitStrings[numberOfBarcode] = (useCBarcode ? "7" : "6") + legalisation;
                if (externalNumber < 100)
                    digitStrings[numberOfBarcode] += "0";
                if (externalNumber < 10)
                    digitStrings[numberOfBarcode] += "0";
                digitStrings[numberOfBarcode] += externalNumber;
                digitStrings[numberOfBarcode] += (n + 4);
                digitStrings[numberOfBarcode] += numberOfBarcode;
                if (mode.DictionaryGroupIndex < 10)
                    digitStrings[numberOfBarcode] += "0";
                digitStrings[numberOfBarcode] += mode.DictionaryGroupIndex;
                decimal n2 = 0;
                for (int i = numberOfBarcode*groupsPerBarcode; i < (numberOfBarcode + 1)*groupsPerBarcode && i < practiceGroups.Count; i++)
                {
                    PracticeGroup g = (PracticeGroup)practiceGroups[i];
                    if (g.Vcode != null)
                    {
                        n2 = n2*4 + g.FireKind + 1;
                        n2 = n2 * 16 + (int)g.Vcode.GetIds()[0];
                        n2 =  n2 * (useCBarcode ? 16 : 256) + g.NumberOfRounds;
                    }
                }
                digitStrings[numberOfBarcode] += n2;
            }
			OnBarcodeChanged();
		}
        #endregion

        /// <summary>
        /// The new group copies the last group's Vcode, rounds and fire kind, or uses the mode's
        /// first Vcode with zeros when the list is empty, and the digit strings are regenerated at
        /// once.
        /// </summary>
        public PracticeGroup CreateNewGroup()
        {
            Target.Vcode7 blaVcode = (Target.Vcode7)mode.GetVcodes()[0];
            int numberOfRounds = 0;
            int fireKind = 0;
            if (practiceGroups.Count > 0)
            {
                PracticeGroup g = (PracticeGroup)practiceGroups[practiceGroups.Count - 1];
                blaVcode = g.Vcode;
                numberOfRounds = g.NumberOfRounds;
                fireKind = g.FireKind;
            }
            PracticeGroup neueGroup = new PracticeGroup(mode, blaVcode, numberOfRounds, fireKind);
            neueGroup.Owner = this;
            practiceGroups.Add(neueGroup);
            neueGroup.PracticeGroupChanged += PracticeGroupChanged;
            PracticeGroupChanged(neueGroup);
            return neueGroup;
        }

        /// <summary>
        /// Always keeps at least one group.
        /// </summary>
        public void DeleteLastGroup()
        {
            if (practiceGroups.Count > 1)
            {
                PracticeGroup g = (PracticeGroup)practiceGroups[practiceGroups.Count - 1];
                g.ReleaseAll();
                practiceGroups.Remove(g);
                PracticeGroupChanged(this);
            }
        }

        public PracticeGroup GetPracticeGroup(int i)
        {
            return (PracticeGroup)practiceGroups[i];
        }

        public int NumberOfGroups
        {
            get { return practiceGroups.Count; }
        }

		public Target.Mode7 Mode
		{
			get { return mode; }
			// A new mode is pushed to every group.
			set { if (mode != value)
            {
                mode = value;
                foreach (PracticeGroup g in practiceGroups)
                    g.Mode = value;
            }
            }
		}

        public Target.Vcode7 FirstVcode
        {
            get
            {
                if (practiceGroups.Count > 0)
                    return ((PracticeGroup)practiceGroups[0]).Vcode;
                return null;
            }
            set
            {
                if (practiceGroups.Count > 0)
                    ((PracticeGroup)practiceGroups[0]).Vcode = value;
            }
        }

        public int ExternalNumber
        {
            get { return externalNumber; }
            // Values outside 0 to 999 are clamped before the digit strings are regenerated.
            set { if (externalNumber != value)
            {
                externalNumber = value;
                if (externalNumber < 0)
                    externalNumber = 0;
                if (externalNumber > 999)
                    externalNumber = 999;
                PracticeGroupChanged(this);
            }
            }
        }

        public int Legalisation
        {
            get { return legalisation; }
            set { if (legalisation != value)
            {
                legalisation = value;
                if (legalisation < 0)
                    legalisation = 0;
                if (legalisation > 9)
                    legalisation = 9;
                PracticeGroupChanged(this);
            }
            }
        }

        /// <summary>
        /// Example: 28 groups at seven per barcode give 28 / 7 + 1 = 5 barcodes, which is more than
        /// 4, so the limit is reached; 21 groups give 4.
        /// </summary>
        public bool maxGroupsReached
        {
            get
            {
                bool useCBarcode = true;
                for (int i = 0; useCBarcode && i < practiceGroups.Count; i++)
                    if (((PracticeGroup)practiceGroups[i]).NumberOfRounds > 15)
                        useCBarcode = false;
                int groupsPerBarcode = useCBarcode ? 7 : 5;

                int numberOfBarcodes = practiceGroups.Count / groupsPerBarcode + 1;
                return numberOfBarcodes > 4;
            }
        }

        public override string Identifier
        {
            get
            {
                return identifier;
            }
            set
            {
                // Auf Änderungen reagieren!
                if (identifier != value)
                {
                    identifier = value;
                    PracticeGroupChanged(this);
                }
            }
        }

        /// <summary>
        /// Each target appears once, in the order of its first group; groups without a Vcode are
        /// skipped.
        /// </summary>
        public ArrayList Targets
        {
            get
            {
                ArrayList targets = new ArrayList();
                for (int i = 0; i < practiceGroups.Count; i++)
                {
                    Target.Vcode7 v = ((PracticeGroup)practiceGroups[i]).Vcode;
                    if (v != null)
                    {
                        Target.Target7 t = v.Target;
                        if (!targets.Contains(t))
                            targets.Add(t);
                    }
                }
                return targets;
            }
        }
        public int NumberOfTargets { get { return Targets.Count; } }
        #endregion

        #region tree implementation(no import)

        public override int ImageIndex()
        {
            return Barcode.IMAGE_CUSTOMER_PROGRAM;
        }

        #endregion

        #region barcode implementation

        /// <summary>
        /// Groups are rebuilt from the copied digit strings. Because the constructor starts with a
        /// legalisation and external number of 0, setting them afterwards regenerates the strings
        /// whenever they differ.
        /// </summary>
        public override object Clone()
        {
            BarcodeCustomer b = new BarcodeCustomer(dictionary, targetContainer, Identifier, ParentIdentifier, null)
            {
                shortName = shortName,
                parent = parent,
                filter = filter,
                comment = comment,
                IsSystem = false,
                Mode = Mode,
                digitStrings = digitStrings
            };

            b.CreateGroupsBecauseOfDigitStrings();
            b.ExternalNumber = externalNumber;
            b.Legalisation = legalisation;
            return b;
        }

        /// <summary>
        /// The digit strings must be assigned and decoded before Mode, ExternalNumber and
        /// Legalisation are set, since those setters work on the rebuilt groups and may regenerate
        /// the strings.
        /// </summary>
        public void TransferDataTo(BarcodeCustomer receiver)
        {
            receiver.dictionary = dictionary;
            receiver.targetContainer = targetContainer;
            receiver.ParentIdentifier = ParentIdentifier;
            receiver.Identifier = identifier;
            if (receiver.parent != null && receiver.parent != parent)
                receiver.parent.AddChild(this, receiver.ChildCount());

            receiver.digitStrings = digitStrings;
            receiver.CreateGroupsBecauseOfDigitStrings();
            receiver.filter = filter;
            receiver.comment = comment;
            receiver.Mode = Mode;
            receiver.ExternalNumber = externalNumber;
            receiver.Legalisation = legalisation;
            receiver.shortName = shortName;
        }

        public override void Print(object sender, Graphics g, Hashtable properties)
        {
            // TARGET is set only when every group shares one target, and is removed afterwards; a
            // caller-supplied TARGET key would make Add throw.
            if (Targets.Count == 1)
                properties.Add("TARGET", Targets[0]);
            base.Print(sender, g, properties);
            properties.Remove("TARGET");
        }

        public override void Draw(System.Windows.Forms.RichTextBox textBox, Hashtable properties)
        {
            if (Targets.Count == 1)
                properties.Add("TARGET", Targets[0]);
            base.Draw(textBox, properties);
            properties.Remove("TARGET");
        }
        #endregion
    }
}
