using System;

namespace Bravorio.Legacy.Common.Versionable
{
    /// <summary>
    /// Delegate to EventHandlers regarding versionable
    /// </summary>
    public delegate void VersionableEventHandler(object sender,VersionableEventArgs e);

    /// <summary>
    /// EventArgs for the VersionableEventHandler Delegate
    /// </summary>
    public class VersionableEventArgs : EventArgs
    {
        public VersionableEventArgs(){}

        public VersionableEventArgs(IVersionable versionable)
        {
            Versionable = versionable;
        }

        /// <summary>
        /// Gets or sets the versionable
        /// </summary>
        public IVersionable Versionable
        {
            get;
            internal set;
        }
    }
}
