/*
 * Edits one PracticeGroup: its target, its scoring Vcode, a fire kind that cycles through three
 * values, and its number of rounds, with the chosen target drawn in a preview. The PracticeGroup
 * setter fills the target list and selects an entry. That selection fills the scoring list, and
 * selecting a score writes the Vcode back to the group. GroupModeChanged refills the target list.
 * The FIREKIND and FIREKIND_LETTER dictionary groups must each hold three consecutive entries,
 * indexed by fire kind.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Barcode;
using Bravorio.Legacy.Common.Dictionary;
using Bravorio.Legacy.Common.Target;
using Bravorio.Legacy.Common.Drawable;
using Bravorio.BarcodeLibrary.Forms;


namespace Bravorio.BarcodeLibrary
{
    /// <summary>
    /// Zusammenfassung für GroupEditor.
    /// </summary>
    public class GroupEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The dictionary must be stored before PracticeGroup is assigned, because the setter
        /// translates every target name through it.
        /// </summary>
        public GroupEditor(Dictionary7 dictionary, PracticeGroup practiceGroup)
        {
            this.dictionary = dictionary;

            // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();

            // These preview properties are set before the setter assigns the first Drawable.
            targetPanel.AddProperty("CENTER", "CENTER");
            targetPanel.AddProperty("XSCALE", 1.5f);

            this.PracticeGroup = practiceGroup;

            // z and s are the start indices of two parallel dictionary groups. Entry s+i is the
            // letter for fire kind i and z+i is its name, so the tooltip lists three lines like
            // "'P': <name of kind 0>".
            int z = dictionary.IndexOfGroup("FIREKIND");
            int s = dictionary.IndexOfGroup("FIREKIND_LETTER");

            string tooltip = String.Format("'{0}': {1}\r\n'{2}': {3}\r\n'{4}': {5}", dictionary[s], dictionary[z],
                dictionary[s+1], dictionary[z+1], dictionary[s+2], dictionary[z+2]);

            mToolTip.SetToolTip(button1, tooltip);
            mToolTip.SetToolTip(mComboBoxTarget, dictionary["TARGET"]);
            mToolTip.SetToolTip(mComboBoxScoring, dictionary["SCORE"]);
        }

        private Dictionary7 dictionary;
        private System.Windows.Forms.ImageList imageList;

        private PracticeGroup practiceGroup;
        private System.Windows.Forms.ComboBox mComboBoxTarget;
        private System.Windows.Forms.Panel panel2_Frame;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label labelFireKind;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Panel panel_Footer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private DrawableControl targetPanel;
        private System.Windows.Forms.ComboBox mComboBoxScoring;
        private System.Windows.Forms.ToolTip mToolTip;
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
                if (practiceGroup != null)
                {
                    practiceGroup.PracticeGroupChanged -= new ObjectChangedHandler(PracticeGroupChanged);
                    practiceGroup.GroupModeChanged -= new ObjectChangedHandler(practiceGroup_GroupModeChanged);
                }
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupEditor));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.mComboBoxTarget = new System.Windows.Forms.ComboBox();
            this.panel2_Frame = new System.Windows.Forms.Panel();
            this.targetPanel = new Bravorio.Legacy.Common.Drawable.DrawableControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mComboBoxScoring = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_Footer = new System.Windows.Forms.Panel();
            this.labelFireKind = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel2_Frame.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_Footer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");

            // 
            // mComboBoxTarget
            // 
            this.mComboBoxTarget.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mComboBoxTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboBoxTarget.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.mComboBoxTarget.ItemHeight = 16;
            this.mComboBoxTarget.Location = new System.Drawing.Point(0, 24);
            this.mComboBoxTarget.MaxDropDownItems = 16;
            this.mComboBoxTarget.Name = "mComboBoxTarget";
            this.mComboBoxTarget.Size = new System.Drawing.Size(350, 24);
            this.mComboBoxTarget.TabIndex = 1;
            this.mComboBoxTarget.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTarget_SelectedIndexChanged);
            // 
            // panel2_Frame
            // 
            this.panel2_Frame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_Frame.Controls.Add(this.targetPanel);
            this.panel2_Frame.Controls.Add(this.panel1);
            this.panel2_Frame.Controls.Add(this.panel_Footer);
            this.panel2_Frame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2_Frame.Location = new System.Drawing.Point(0, 0);
            this.panel2_Frame.Name = "panel2_Frame";
            this.panel2_Frame.Size = new System.Drawing.Size(352, 312);
            this.panel2_Frame.TabIndex = 0;
            // 
            // targetPanel
            // 
            this.targetPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.targetPanel.Drawable = null;
            this.targetPanel.Location = new System.Drawing.Point(0, 72);
            this.targetPanel.Name = "targetPanel";
            this.targetPanel.Size = new System.Drawing.Size(350, 198);
            this.targetPanel.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mComboBoxTarget);
            this.panel1.Controls.Add(this.mComboBoxScoring);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 72);
            this.panel1.TabIndex = 0;
            // 
            // mComboBoxScoring
            // 
            this.mComboBoxScoring.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mComboBoxScoring.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboBoxScoring.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.mComboBoxScoring.ItemHeight = 16;
            this.mComboBoxScoring.Location = new System.Drawing.Point(0, 48);
            this.mComboBoxScoring.MaxDropDownItems = 16;
            this.mComboBoxScoring.Name = "mComboBoxScoring";
            this.mComboBoxScoring.Size = new System.Drawing.Size(350, 24);
            this.mComboBoxScoring.TabIndex = 2;
            this.mComboBoxScoring.SelectedIndexChanged += new System.EventHandler(this.ComboBoxScoring_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(350, 23);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Footer
            // 
            this.panel_Footer.Controls.Add(this.labelFireKind);
            this.panel_Footer.Controls.Add(this.numericUpDown1);
            this.panel_Footer.Controls.Add(this.button1);
            this.panel_Footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Footer.Location = new System.Drawing.Point(0, 270);
            this.panel_Footer.Name = "panel_Footer";
            this.panel_Footer.Size = new System.Drawing.Size(350, 40);
            this.panel_Footer.TabIndex = 2;
            // 
            // labelFireKind
            // 
            this.labelFireKind.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelFireKind.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.labelFireKind.Location = new System.Drawing.Point(280, 8);
            this.labelFireKind.Name = "labelFireKind";
            this.labelFireKind.Size = new System.Drawing.Size(16, 24);
            this.labelFireKind.TabIndex = 1;
            this.labelFireKind.Text = "P";
            this.labelFireKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.numericUpDown1.Location = new System.Drawing.Point(304, 4);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(48, 29);
            this.numericUpDown1.TabIndex = 2;
            this.numericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button1.ImageIndex = 0;
            this.button1.ImageList = this.imageList;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(40, 40);
            this.button1.TabIndex = 0;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // GroupEditor
            // 
            this.Controls.Add(this.panel2_Frame);
            this.Name = "GroupEditor";
            this.Size = new System.Drawing.Size(352, 312);
            this.panel2_Frame.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_Footer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Cycles the fire kind 0→1→2→0, so 2 becomes (2+1)%3 = 0. The same number picks the button
        /// image and the letter, which is why imageList holds three images in fire-kind order.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            practiceGroup.FireKind = (practiceGroup.FireKind + 1) % 3;
			button1.ImageIndex = practiceGroup.FireKind;

            if (dictionary != null)
            {
                int z = dictionary.IndexOfGroup("FIREKIND_LETTER");
    			labelFireKind.Text = dictionary[z+practiceGroup.FireKind];
            }
            
        }

        /// <summary>
        /// The setter ignores the instance that is already bound, so this handler only rebinds when
        /// the event passes a different group object.
        /// </summary>
        private void PracticeGroupChanged(object Object)
        {
            PracticeGroup = (PracticeGroup)Object;
        }

        /// <summary>
        /// Also fires when the setter loads the value. NumericUpDown keeps its default range of
        /// 0..100, so a NumberOfRounds outside that range throws on load.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
            practiceGroup.NumberOfRounds = (int)numericUpDown1.Value;
        }

        public PracticeGroup PracticeGroup
        {
            get
            {
                return practiceGroup;
            }
            set
            {
                if (practiceGroup != value)
                {
                    if (practiceGroup != null)
                    {
                        // Both handlers are detached from the old group so that it no longer
                        // drives this control.
                        practiceGroup.PracticeGroupChanged -= new ObjectChangedHandler(PracticeGroupChanged);
                        practiceGroup.GroupModeChanged -= new ObjectChangedHandler(practiceGroup_GroupModeChanged);
                    }

                    practiceGroup = value;

                    if (practiceGroup != null)
                    {
                        practiceGroup.PracticeGroupChanged +=new ObjectChangedHandler(PracticeGroupChanged);
                        practiceGroup.GroupModeChanged += new ObjectChangedHandler(practiceGroup_GroupModeChanged);

                        mComboBoxTarget.Items.Clear();
                        mComboBoxTarget.Text = string.Empty;

                        string [] targetNames = practiceGroup.Mode.GetTargetNames();
                        List<TranslatedObject> items = new List<TranslatedObject>();
                        foreach (string name in targetNames)
                        {
                            // Each item keeps the untranslated name as Id, and
                            // ComboBoxTarget_SelectedIndexChanged later reads that Id.
                            items.Add(new TranslatedObject(name, dictionary[name]));
                        }
                        mComboBoxTarget.Items.AddRange(items.ToArray());
                        
                        // This selects only if an item equals the identifier string. When it does,
                        // SelectedIndexChanged fills and selects the scoring list.
                        if (practiceGroup.Vcode != null)
                        {
                            mComboBoxTarget.SelectedItem = practiceGroup.Vcode.Target.Identifier;
                        }

                        // The preview is set directly because the selection above may not change,
                        // and then the target handler would not run.
                        targetPanel.Drawable = practiceGroup.Vcode != null ? practiceGroup.Vcode.Target : null;

 						button1.ImageIndex = practiceGroup.FireKind;
                        // GroupIndex counts from zero but is shown from one: index 0 displays "1".
                        label1.Text = (practiceGroup.GroupIndex+1).ToString();

                        if (dictionary != null)
                        {
                            int z = dictionary.IndexOfGroup("FIREKIND_LETTER");
    						labelFireKind.Text = dictionary[z+practiceGroup.FireKind];
                        }
                        
                        // This raises numericUpDown1_ValueChanged when the value differs, and that
                        // handler writes the same number back to the group.
                        numericUpDown1.Value = practiceGroup.NumberOfRounds;
                    }
                }
            }
        }

        /// <summary>
        /// When the mode changes, the target list is rebuilt from the new mode. The current target
        /// is kept selected if an item matches it.
        /// </summary>
        private void practiceGroup_GroupModeChanged(object Object)
        {
            mComboBoxTarget.Items.Clear();
            mComboBoxTarget.Text = string.Empty;

            if (practiceGroup != null)
            {
                string [] targetNames = practiceGroup.Mode.GetTargetNames();
                List<TranslatedObject> items = new List<TranslatedObject>();
                foreach (string name in targetNames)
                {
                    items.Add(new TranslatedObject(name, dictionary[name]));
                }
                mComboBoxTarget.Items.AddRange(items.ToArray());
                if (practiceGroup.Vcode != null)
                {
                    mComboBoxTarget.SelectedItem = practiceGroup.Vcode.Target.Identifier;
                }
                else
                {
                    // Without a Vcode there is nothing to select, so the scoring list and the
                    // preview are emptied.
                    mComboBoxScoring.Items.Clear();
                    practiceGroup.Vcode = null;
                    targetPanel.Drawable = null;
                }
            }
        }

        public bool TargetPictureVisible
        {
            get
            {
                return targetPanel.Visible;
            }
            set
            {
                targetPanel.Visible = value;
            }
        }

        /// <summary>
        /// Assumes a TranslatedObject is selected. The scoring list is rebuilt from the mode's
        /// Vcodes for that target's Id.
        /// </summary>
        private void ComboBoxTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            mComboBoxScoring.Items.Clear();
            mComboBoxScoring.Text = string.Empty;
            mComboBoxScoring.Items.AddRange(practiceGroup.Mode.GetVCodeNamesByTargetName(
                ((TranslatedObject)mComboBoxTarget.SelectedItem).Id));
        	if (mComboBoxScoring.SelectedIndex == -1)
            {
                // The group's current Vcode is kept if the new list holds it; otherwise the first
                // entry is taken. That needs at least one entry, or setting SelectedIndex to 0
                // throws.
                if (mComboBoxScoring.Items.Contains(practiceGroup.Vcode))
                {
		            mComboBoxScoring.SelectedItem = practiceGroup.Vcode;
                }
                else
                {
		            // Selecting raises ComboBoxScoring_SelectedIndexChanged, which assigns
		            // practiceGroup.Vcode before the preview update below reads it.
		            mComboBoxScoring.SelectedIndex = 0;
                }
            }
            
            if (practiceGroup.Vcode != null)
            {
                targetPanel.Drawable = practiceGroup.Vcode.Target;
            }
            else
            {
                targetPanel.Drawable = null;
            }
            // A hidden preview is not repainted. TargetPictureVisible controls whether it is
            // shown.
            if (targetPanel.Visible)
            {
	            targetPanel.Refresh();
            }
        }

        private void ComboBoxScoring_SelectedIndexChanged(object sender, EventArgs e)
        {
	        // The scoring items must be Vcode7 instances, because the selected item is cast and
	        // stored on the group directly.
	        practiceGroup.Vcode = (Vcode7) mComboBoxScoring.SelectedItem;
        }
    }
}
