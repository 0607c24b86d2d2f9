using System;

namespace Bravorio.Legacy.Common.Versionable
{
#region EventHandler


public delegate void VersionableEventHandler(object sender, VersionableEventArgs args);

#endregion EventHandler
}
