using System.Collections.Generic;

namespace Bravorio.Legacy.Common.Rank.Contracts.Helper {
  /// <summary>
  /// The abreviate code class.
  /// </summary>
  public interface IAbreviationCode : IComparer<IAbreviationCode> {
    /// <summary>
    /// The group of the code.
    /// </summary>
    string Group {
      get;
      set;
    }

    /// <summary>
    /// The name of the code.
    /// </summary>
    string Name {
      get;
      set;
    }

    /// <summary>
    /// The abreviation itself.
    /// </summary>
    string Abreviation {
      get;
      set;
    }
  }
}
