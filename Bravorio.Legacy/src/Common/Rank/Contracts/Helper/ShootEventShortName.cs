/*
 * Converts between the parts of a shooting event (event code, short name, gender letter, shooter
 * group, phase type and KO round) and one compact expanded short name. GetExpandedShortName joins
 * the parts left to right, and SetExpandedShortName strips them again from the right using the
 * championship's shooter groups. A third constructor and IssfFirerCat map gender and group to and
 * from an ISSF firer category number. Equality and hashing go by event code plus expanded name.
 */
using Bravorio.Legacy.Common.Rank.Contracts.OtherData;
using Bravorio.Legacy.Common.Rank.Contracts.Structure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bravorio.Legacy.Common.Rank.Contracts.Helper
{
    public class ShootEventShortName
    {
        private string mEventCode;
        private string mShortName;
        /// <summary>
        /// Gender defaults to X whenever no letter is given or parsed.
        /// </summary>
        private string mGender = "X";
        private PhaseTypes mPhaseType;
        /// <summary>
        /// The KO round defaults to 1 until a KO phase or a parsed suffix sets it.
        /// </summary>
        private int mKoPhaseIndex = 1;

        public ShootEventShortName(IShootEvent shootEvent)
            :this(shootEvent.EventCode, shootEvent.ShortName, shootEvent.Gender, shootEvent.MainShooterGroup)
        {
           
        }

        public ShootEventShortName(string eventCode,string shortName,string gender, IShooterGroup shooterGroup)
        {
            mEventCode = eventCode;
            mShortName = shortName;
            // Only the first letter is kept, so Men becomes M. Null or empty is stored as given.
            if (!string.IsNullOrEmpty(gender))
                gender = gender.Substring(0, 1);
            mGender = gender;
            this.ShooterGroup = shooterGroup;
        }
        public ShootEventShortName(IChampionship championship, string expandedShortName)
        {
            SetExpandedShortName(championship, expandedShortName);
        }

        public ShootEventShortName(IChampionship championship, string eventCode, int issfFirerCat)
        {

            this.mEventCode = eventCode;
            mGender = "X";
            // The remainder by three decides gender: 0, 3 and 6 give W; 1, 4 and 7 give M; 2, 5
            // and 8 stay X. Above 5 gives Youth, 3 to 5 gives Junior, and anything else gives
            // Regulars, each looked up by name. Example: 4 gives M in Junior.
            if (issfFirerCat % 3 == 0)
                mGender = "W";
            else if (Math.Abs(issfFirerCat - 1) % 3 == 0)
                mGender = "M";
            if (issfFirerCat > 5)
                this.ShooterGroup = championship.GetShooterGroup("Youth");
            else if (issfFirerCat > 2)
                this.ShooterGroup = championship.GetShooterGroup("Junior");
            else
                this.ShooterGroup = championship.GetShooterGroup("Regulars");
        }
        public void SetPhaseType(IPhase phase)
        {
            this.PhaseType = phase.PhaseType;
            // The index is copied only from KO phases; other phases keep the current index.
            if (phase.IsKoPhase)
                this.mKoPhaseIndex = phase.Index;
        }

        /// <summary>
        /// Reverses the mapping of the third constructor. W or any unknown gender gives 0, M gives
        /// 1 and X gives 2, plus 3 for a group named Junior or 6 for Youth. Example: M in Youth
        /// gives 7.
        /// </summary>
        public int IssfFirerCat
        {
            get
            {
                int firerCat = 0;
                if ("M".Equals(mGender))
                    firerCat = 1;
                if ("X".Equals(mGender))
                    firerCat = 2;
                if (this.ShooterGroup != null && this.ShooterGroup.Name == "Junior")
                    firerCat += 3;
                if (this.ShooterGroup != null && this.ShooterGroup.Name == "Youth")
                    firerCat += 6;
                return firerCat;
            }
        }
        public string GetExpandedShortName()
        {
            // The round suffix such as _2 appears only for KO phases and uses the absolute index.
            var koRound = this.PhaseType == PhaseTypes.KoPhase ? String.Format("_{0}",Math.Abs(this.mKoPhaseIndex)) : String.Empty;
            // The phase letter is the first character of the enum member's name, which is the
            // letter SetExpandedShortName reads back. Undefined adds no letter.
            var phaseType = String.Empty + this.PhaseType.ToString()[0];
            if (this.PhaseType == PhaseTypes.Undefined)
                phaseType = "";
            // A missing group adds nothing.
            var expandedName = String.Format("{0}{1}{2}{3}{4}", this.ShortName, this.mGender, koRound, ShooterGroup != null ? ShooterGroup.ShortName : null, phaseType);
            return expandedName;
        }

        /// <summary>
        /// Strips the parts from the right, undoing GetExpandedShortName. Example with a group
        /// whose ShortName is J: AR10M_2JK loses K (KoPhase), then J (that group), then _2 (index
        /// 2), then M (gender), leaving event code AR10.
        /// </summary>
        private void SetExpandedShortName(IChampionship championship, string shortName)
        {
            this.PhaseType = PhaseTypes.Undefined;
            if (!string.IsNullOrEmpty(shortName))
            {
                // Only a trailing letter from this set is read as a phase. Otherwise the phase
                // stays Undefined.
                if ("EQISKFUPC".IndexOf(shortName[shortName.Length - 1]) >= 0)
                {
                    char type = shortName[shortName.Length - 1];
                    shortName = shortName.Remove(shortName.Length - 1);
                    switch (type)
                    {
                        case 'E':
                            this.PhaseType = PhaseTypes.Elimination;
                            break;
                        case 'Q':
                            this.PhaseType = PhaseTypes.Qualification;
                            break;
                        case 'I':
                            this.PhaseType = PhaseTypes.Individual;
                            break;
                        case 'S':
                            this.PhaseType = PhaseTypes.ShootOff; ;
                            break;
                        case 'K':
                            this.PhaseType = PhaseTypes.KoPhase;
                            break;
                        case 'F':
                            this.PhaseType = PhaseTypes.Finals;
                            break;
                        case 'U':
                            this.PhaseType = PhaseTypes.UnofficialTraining;
                            break;
                        case 'P':
                            this.PhaseType = PhaseTypes.PreEventTraining;
                            break;
                        case 'C':
                            this.PhaseType = PhaseTypes.Combi;
                            break;

                        default:
                            this.PhaseType = PhaseTypes.Undefined;
                            break;
                    }
                }
                foreach (IShooterGroup group in championship.ShooterGroups)
                {
                    // A group with Index 0 is taken whenever the loop reaches it, so it is the
                    // result when no short name matches. If there is no such group and no match,
                    // the group stays unset.
                    if (group.Index == 0)
                        ShooterGroup = group;

                    if (!string.IsNullOrEmpty(group.ShortName) && shortName.EndsWith(group.ShortName))
                    {
                        ShooterGroup = group;
                        shortName = shortName.Substring(0, shortName.Length - group.ShortName.Length);
                        
                        break;
                    }
                }

                if (this.PhaseType == PhaseTypes.KoPhase && shortName.Contains("_"))
                {
                    int koIndex = 1;
                    // A suffix that is not a number gives index 0, because TryParse sets its
                    // result to 0 on failure.
                    int.TryParse(shortName.Substring(shortName.IndexOf("_") + 1),out koIndex);
                    this.mKoPhaseIndex = koIndex;
                    // the KO round stands between gender and shooter group
                    shortName = shortName.Substring(0, shortName.IndexOf("_"));
                }
                if (shortName.EndsWith("X") || shortName.EndsWith("M") || shortName.EndsWith("W"))
                {
                    // Names ending in MIX and these exact codes keep their last letter, so it is
                    // not read as a gender.
                    if (!(shortName.EndsWith("MIX") || shortName.Equals("SPM") || shortName.Equals("CISMCFPRF") || shortName.Equals("CISMSPRF")))
                    {
                        this.mGender = shortName.Substring(shortName.Length - 1, 1);
                        shortName = shortName.Substring(0, shortName.Length - 1);
                    }
                }
                // The remainder becomes the event code. The short name stays unset, so ShortName
                // falls back to it.
                this.EventCode = shortName;
            }
            
        }
        public string EventCode
        {
            get { return mEventCode; }
            set { mEventCode = value; }
        }
        public string ShortName
        {
            get 
            {
                // Without an explicit short name, the event code is returned.
                if (this.mShortName == null)
                    return this.mEventCode;
                return this.mShortName; 
            }
            set { this.mShortName = value; }
        }

        public string Gender
        {
            get { return mGender; }
            set 
            {
                // Takes a trailing X, M or W, or else a leading one; any other value leaves the
                // gender unchanged. Example: Women gives W.
                if (value.EndsWith("X") || value.EndsWith("M") || value.EndsWith("W"))
                    mGender = value.Substring(value.Length - 1);
                else if(value.StartsWith("X") || value.StartsWith("M") || value.StartsWith("W"))
                    mGender = value.Substring(0, 1);
            }
        }

        public IShooterGroup ShooterGroup
        {
            get;
            set;
        }

        public int KoPhaseIndex
        {
            get { return mKoPhaseIndex; }
            set { mKoPhaseIndex = value; }
        }

        public PhaseTypes PhaseType
        {
            get { return mPhaseType; }
            set { mPhaseType = value; }
        }

        public override bool Equals(object obj)
        {
            ShootEventShortName eventShortName = obj as ShootEventShortName;
            if (eventShortName == null)
                return false;
            // Two names are equal when both the event codes and the full expanded names match.
            // GetHashCode hashes the same two strings, so equal names hash alike.
            return eventShortName.EventCode.Equals(this.mEventCode) && eventShortName.GetExpandedShortName().Equals(this.GetExpandedShortName());
        }

        public override int GetHashCode()
        {
            return String.Format("{0}{1}", this.EventCode, this.GetExpandedShortName()).GetHashCode();
        }
    }
}
