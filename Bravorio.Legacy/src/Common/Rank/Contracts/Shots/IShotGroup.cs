/*
 * Settable description of a shot group: expected rounds, fire kind, target code and a time mark.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Shots
{
    using System;

    public interface IShotGroup
    {
        int ExpectedNumberOfRounds {
            set; get;
        }

        FireKind FireKind {
            get; set;
        }

        int TargetCode {
            get; set;
        }

        DateTime TimeMark {
            get; set;
        }
    }
}
