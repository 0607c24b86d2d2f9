/*
 * A configuration group that decides whether the target picture shows a footer and a header. Both
 * flags live as named parameters in the base parameter list and are read and written through the
 * indexer. CopyData produces a detached copy for the editor, and AssignData takes the edited
 * values back. AssignData raises one change notification when the editor reports an edit.
 */
using System;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using Bravorio.Legacy.Common.Target.Contracts.Properties;

namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
    public class TargetContentConfigGroup : BaseConfigGroup
    {

        public TargetContentEditorControl TargetContentEditorControl { get; private set; }

        /// <summary>
        /// CopyData uses this constructor, so copies carry no editor control and EditorControl
        /// returns null for them.
        /// </summary>
        public TargetContentConfigGroup()
        {
            InitParamList();
            this.TargetContentEditorControl = null;
        }

        /// <summary>
        /// When no icon is given, the bitmap falls back to Resources.TargetContent. The editor's
        /// icon is then built from that bitmap through an icon handle.
        /// </summary>
        public TargetContentConfigGroup(string name, string caption, System.Drawing.Bitmap icon, double sortPosition) :
            base(name, caption, icon != null ? icon : Resources.TargetContent, sortPosition)
        {
            InitParamList();
            this.TargetContentEditorControl = new TargetContentEditorControl(caption, ImageHelper.IconFromBitmap(this.Icon));
        }

        /// <summary>
        /// These parameter names must match the indexer keys used by the properties below. A new
        /// group shows the footer and hides the header.
        /// </summary>
        private void InitParamList()
        {
            this.ParamList.Add(new ConfigParameter<Boolean>("ShowFooter", true));
            this.ParamList.Add(new ConfigParameter<Boolean>("ShowHeader", false));
        }

        public bool ShowFooter
        {
            // The cast unboxes the stored value, so the parameter must hold a bool.
            get { return (bool)this["ShowFooter"].Value; }
            set { this["ShowFooter"].Value = value; }
        }

        public bool ShowHeader
        {
            get { return (bool)this["ShowHeader"].Value; }
            set { this["ShowHeader"].Value = value; }
        }

        #region base class overrides

        public override IConfigEditor EditorControl
        {
            get
            {
                return this.TargetContentEditorControl;
            }
        }

        public override object CopyData()
        {
            return new TargetContentConfigGroup()
            {
                ShowFooter = this.ShowFooter,
                ShowHeader = this.ShowHeader
            };
        }

        /// <summary>
        /// The "as" cast makes any other type, or null, a silent no-op instead of an exception.
        /// </summary>
        public override void AssignData(object editValue)
        {
            TargetContentConfigGroup group = editValue as TargetContentConfigGroup;
            if (group == null)
            {
                return;
            }

            this.ShowFooter = group.ShowFooter;
            this.ShowHeader = group.ShowHeader;
            // Whether a change is reported depends on the editor's HasChanged flag, not on
            // comparing old and new values. The flag is cleared before OnConfigChanged runs, so
            // the next assignment does not report the same edit again.
            if (this.EditorControl.HasChanged)
            {
                this.EditorControl.HasChanged = false;
                this.OnConfigChanged();
            }
        }
        #endregion


    }


}
