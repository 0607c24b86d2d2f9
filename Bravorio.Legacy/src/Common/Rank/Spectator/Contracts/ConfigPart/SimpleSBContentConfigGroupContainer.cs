/*
 * Groups the ranklist, targets and five-target event settings so they can be passed around as one
 * object through three read-write properties.
 */
namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
    /// <summary>
    /// Helper class to provide the 3 content config groups as 1 data object.
    /// </summary>
    public class SimpleSBContentConfigGroupContainer 
    {
        private SimpleSBDocumentsConfigGroup mScoreBoardRanklist;
        private SimpleSBTargetsConfigGroup mScoreBoardTargets;
        private SimpleFiveTargetEventConfigGroup mFiveTargetEvents;

        /// <summary>
        /// All three parts are created here, so the getters return non-null objects unless a setter
        /// later assigns null.
        /// </summary>
        public SimpleSBContentConfigGroupContainer()
        {
            mScoreBoardRanklist = new SimpleSBDocumentsConfigGroup();
            mScoreBoardTargets = new SimpleSBTargetsConfigGroup();
            mFiveTargetEvents = new SimpleFiveTargetEventConfigGroup();
        }

        public SimpleSBDocumentsConfigGroup ScoreBoardRanklist
        {
            get { return mScoreBoardRanklist; }
            // The setter stores the given reference as is, so the container and the caller then
            // share the same object.
            set { mScoreBoardRanklist = value; }
        }

        public SimpleSBTargetsConfigGroup ScoreBoardTargets  
        {
            get { return mScoreBoardTargets; }
            set { mScoreBoardTargets = value; }
        }

        public SimpleFiveTargetEventConfigGroup FiveTargetEvents
        {
            get { return mFiveTargetEvents; }
            set { mFiveTargetEvents = value; }
        }
    }
}
