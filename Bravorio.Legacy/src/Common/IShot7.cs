namespace Bravorio.Legacy.Common
{
    /// <summary>
    /// A shot as the shot groups, the targets and the print reports read it.
    /// </summary>
    public interface IShot7
    {
        bool IsSighter { get; }

        int TargetCode { get; }

        double Score { get; }

        /// <summary>The score after penalties.</summary>
        double ScorePenalised { get; }

        string ScoreText { get; }

        /// <summary>X coordinate in mm.</summary>
        double CoordinateX { get; }

        /// <summary>Y coordinate in mm.</summary>
        double CoordinateY { get; }

        bool IsOverTime { get; }

        bool IsAdvanceShot { get; }

        int LogicalTargetIndex { get; }

        bool Show { get; }

        bool IgnoreShot { get; }

        bool InvalidCoordinates { get; }

        bool IsInnerTen { get; }

        double Caliber { get; }

        int Number { get; }

        string NumberText { get; }

        int PhaseIndex { get; }

        string SortCode { get; }
    }
}
