using System;

namespace Bravorio.Legacy.Common.Drawable
{
   /// <summary>
   /// The sides of a ControlPanelWithBorders that get a border.
   /// </summary>
   [Flags]
   public enum Borders
   {
      None = 0,
      Top = 1,
      Left = 2,
      Bottom = 4,
      Right = 8,
      All = Top | Left | Bottom | Right
   }
}
