/*
 * Holds the five-target event display settings as plain properties, with defaults set in the
 * constructor and copying member by member in both directions.
 */
using System.Drawing;

namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
    public class SimpleFiveTargetEventConfigGroup 
    {
        /// <summary>
        /// The view, shot display and hit/miss mode all start off; HitZoneRadius starts at 300,
        /// ZoomFactor at 1500 and ScoreLevelForHit at 10, and the active shooter color comes from
        /// ScoreBoardConstants.
        /// </summary>
        public SimpleFiveTargetEventConfigGroup()
        {
            this.EnableFiveTargetEventView = false;
            this.ShowShots = false;
            this.HitZoneRadius = 300;
            this.ZoomFactor = 1500;
            this.ActiveShooterColor = ScoreBoardConstants.FiveTargetEvent.cDefaultActiveShooterColor;
            this.EnableHitMissMode = false;
            this.ScoreLevelForHit = 10;
        }

        #region Config Parameters
        public bool EnableFiveTargetEventView { get; set; }
        public bool ShowShots { get; set; }
        public uint HitZoneRadius { get; set; }
        public uint ZoomFactor { get; set; }
        public Color ActiveShooterColor { get; set; }
        public bool EnableHitMissMode { get; set; }
        public double ScoreLevelForHit { get; set; }
        #endregion

        /// <summary>
        /// Every property is a value type (bool, uint, double or the Color struct), so the returned
        /// instance shares no state with this one and can be edited independently.
        /// </summary>
        public object CopyData()
        {
            return new SimpleFiveTargetEventConfigGroup()
            {
                EnableFiveTargetEventView = this.EnableFiveTargetEventView,
                ShowShots = this.ShowShots,
                HitZoneRadius = this.HitZoneRadius,
                ZoomFactor = this.ZoomFactor,
                ActiveShooterColor = this.ActiveShooterColor,
                EnableHitMissMode = this.EnableHitMissMode,
                ScoreLevelForHit = this.ScoreLevelForHit
            };
        }
        /// <summary>
        /// Overwrites all seven properties from the argument; a null argument throws
        /// NullReferenceException, and an object of another type throws InvalidCastException.
        /// </summary>
        public void AssignData(object simpleObject)
        {
            var tmpSimpleFiveTargetEvent = (SimpleFiveTargetEventConfigGroup)simpleObject;
            this.EnableFiveTargetEventView = tmpSimpleFiveTargetEvent.EnableFiveTargetEventView;
            this.ShowShots = tmpSimpleFiveTargetEvent.ShowShots;
            this.HitZoneRadius = tmpSimpleFiveTargetEvent.HitZoneRadius;
            this.ZoomFactor = tmpSimpleFiveTargetEvent.ZoomFactor;
            this.ActiveShooterColor = tmpSimpleFiveTargetEvent.ActiveShooterColor;
            this.EnableHitMissMode = tmpSimpleFiveTargetEvent.EnableHitMissMode;
            this.ScoreLevelForHit = tmpSimpleFiveTargetEvent.ScoreLevelForHit;
        }
    }
}
