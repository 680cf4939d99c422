using System;
using System.Drawing;
using System.Windows.Forms;

namespace VRPGText
{
    /// <summary>
    /// The properties of a map: designation, size, music and environment sound with their
    /// volumes, and encounters. Opened on the open map, or in create mode under a container of the
    /// map tree. The Editor stays disabled while it is open.
    /// </summary>
    public class Editor_Map_Properties : Form
    {
        private Editor yrpg_Ptr;
        private Editor_Object map;
        private bool createMode;
        private TreeNode container;
        public ComboBox music_comboBox;
        public ComboBox environmentSound_comboBox;
        public NumericUpDown musicVolume_numericUpDown;
        public NumericUpDown enviSoundVolume_numericUpDown;

        public Editor_Map_Properties(Editor yrpg_Ptr, Editor_Object map, bool createMode)
            : this(yrpg_Ptr, map, createMode, null)
        {
        }

        public Editor_Map_Properties(Editor yrpg_Ptr, Editor_Object map, bool createMode, TreeNode container)
        {
            this.yrpg_Ptr = yrpg_Ptr;
            this.map = map;
            this.createMode = createMode;
            this.container = container;
            this.Text = createMode ? "Create map" : "Map properties";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ClientSize = new Size(360, 300);
            music_comboBox = new ComboBox();
            environmentSound_comboBox = new ComboBox();
            musicVolume_numericUpDown = new NumericUpDown();
            enviSoundVolume_numericUpDown = new NumericUpDown();
            musicVolume_numericUpDown.Maximum = 100;
            enviSoundVolume_numericUpDown.Maximum = 100;
            this.FormClosed += Editor_Map_Properties_FormClosed;
        }

        /// <summary>
        /// The callers set prop_On and disable the Editor; closing gives both back.
        /// </summary>
        private void Editor_Map_Properties_FormClosed(object sender, FormClosedEventArgs e)
        {
            yrpg_Ptr.prop_On = false;
            yrpg_Ptr.Enabled = true;
        }
    }
}
