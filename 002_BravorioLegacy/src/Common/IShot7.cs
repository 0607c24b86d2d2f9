namespace Bravorio.Legacy.Common
{
    /// <summary>
    /// A shot as the shot groups, the targets and the print reports read it.
    /// </summary>
    public interface IShot7
    {
        bool IsSighter { get; set; }

        int TargetCode { get; set; }

        double Score { get; set; }

        /// <summary>The score after penalties.</summary>
        double ScorePenalised { get; }

        string ScoreText { get; }

        /// <summary>X coordinate in mm.</summary>
        double CoordinateX { get; set; }

        /// <summary>Y coordinate in mm.</summary>
        double CoordinateY { get; set; }

        bool IsOverTime { get; }

        bool IsAdvanceShot { get; set; }

        int LogicalTargetIndex { get; set; }

        bool Show { get; set; }

        bool IgnoreShot { get; set; }

        bool InvalidCoordinates { get; }

        bool IsInnerTen { get; set; }

        double Caliber { get; set; }

        int Number { get; set; }

        string NumberText { get; }

        int PhaseIndex { get; }

        string SortCode { get; }
    }
}
