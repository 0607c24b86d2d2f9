/*
 * A plain snapshot of the zoom settings, created by ZoomConfigGroup.CopyData and consumed by its
 * AssignData. The setters do not validate, so a minimum above the maximum is stored as given.
 */
namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
    public class SimpleZoomConfigGroup
    {
        public SimpleZoomConfigGroup()
        {
            mZoomKind = ZoomKind.Automatic;
            // CopyData overwrites all four values, so these defaults are seen only on instances
            // created directly.
            mMinZoom = 100;
            mMaxZoom = 600;
            mPredefinedZoom = 100;
        }
        public ZoomKind ZoomKind { get { return mZoomKind; } set { mZoomKind = value; } }
        public int MaxZoomValue { get { return mMaxZoom; } set { mMaxZoom = value; } }
        public int MinZoomValue { get { return mMinZoom; } set { mMinZoom = value; } }
        public int PredefinedValue { get { return mPredefinedZoom; } set { mPredefinedZoom = value; } }

        private ZoomKind mZoomKind;
        private int mMinZoom;
        private int mMaxZoom;
        private int mPredefinedZoom;
    }

}
