/*
 * Fills its rows from the given map object and, on OK, writes every row back into that same
 * object. In create mode, OK first checks the typed designation. It then names the map with a free
 * number, adds it to allMaps, saves it as a new file and adds a node under the container. In edit
 * mode, a changed size, or a Custom map with no grid lines, queues the matching ground rebuild on
 * the engine thread. Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AcknexWrapper;

namespace VRPGText
{
    /// <summary>
    /// The properties of a map: designation, ground size (8, 16, 32, 64 or Custom with
    /// customSizeX/Y), music and environment sound with their volumes, and encounters. Opened on
    /// the open map, or in create mode under a container of the map tree, where OK creates the map
    /// as pasting does. The Editor stays disabled while it is open.
    /// </summary>
    public class Editor_Map_Properties : Form
    {
        private Editor yrpg_Ptr;
        /// <summary>
        /// Changed in place by OK; Cancel only closes the dialog, so the object stays as it was.
        /// </summary>
        private Editor_Object map;
        private bool createMode;
        /// <summary>
        /// Tree node that receives the new map; used only in create mode, where OK needs it to be
        /// non-null.
        /// </summary>
        private TreeNode container;
        private TextBox designation_textBox;
        private ComboBox size_comboBox;
        private NumericUpDown customSizeX_numericUpDown, customSizeY_numericUpDown;
        public ComboBox music_comboBox;
        public ComboBox environmentSound_comboBox;
        public NumericUpDown musicVolume_numericUpDown;
        public NumericUpDown enviSoundVolume_numericUpDown;
        private CheckBox encounter_checkBox;
        private NumericUpDown encounterFrequency_numericUpDown;
        private TextBox enemyGroup_textBox;

        /// <summary>
        /// Passes no container, while OK's create path uses one, so create mode needs the
        /// four-argument constructor.
        /// </summary>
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
            this.MaximizeBox = false;
            this.ClientSize = new Size(380, 330);

            designation_textBox = add(new TextBox(), "Designation", 0, 200);
            designation_textBox.Text = createMode ? "" : map.mapDesignation;
            designation_textBox.ReadOnly = !createMode;
            size_comboBox = add(new ComboBox(), "Size", 1, 80);
            size_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            size_comboBox.Items.AddRange(new object[] { "8", "16", "32", "64", "Custom" });
            // A size not among the items falls back to "16": a map with size "128" shows "16", and
            // OK then stores "16".
            size_comboBox.SelectedItem = size_comboBox.Items.Contains(map.size) ? map.size : "16";
            // The custom size boxes are enabled only while "Custom" is chosen.
            size_comboBox.SelectedIndexChanged += (sender, e) => customSizeX_numericUpDown.Enabled = customSizeY_numericUpDown.Enabled = size_comboBox.Text.Equals("Custom");
            customSizeX_numericUpDown = add(number(1, 256, map.customSizeX), "Custom size x", 2, 80);
            customSizeY_numericUpDown = add(number(1, 256, map.customSizeY), "Custom size y", 3, 80);
            // Sets the initial enabled state; the handler above was attached after the size was
            // selected, so it hasn't run yet.
            customSizeX_numericUpDown.Enabled = customSizeY_numericUpDown.Enabled = size_comboBox.Text.Equals("Custom");

            music_comboBox = addSoundChoice("Music", 4, map.mapMusic, false);
            musicVolume_numericUpDown = add(number(0, 100, map.musicVolume), "Music volume", 5, 60);
            environmentSound_comboBox = addSoundChoice("Environment sound", 6, map.enviSound, true);
            enviSoundVolume_numericUpDown = add(number(0, 100, map.enviVolume), "Sound volume", 7, 60);

            encounter_checkBox = add(new CheckBox(), "Encounters", 8, 20);
            encounter_checkBox.Checked = map.encounter_On;
            encounterFrequency_numericUpDown = add(number(0, 100, map.encounterFrequency), "Encounter frequency", 9, 60);
            enemyGroup_textBox = add(new TextBox(), "Enemy group", 10, 170);
            enemyGroup_textBox.Text = map.enemyGroup;

            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(200, 300, 80, 24);
            ok.Click += ok_Click;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.SetBounds(290, 300, 80, 24);
            cancel.Click += (sender, e) => Close();
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.FormClosed += Editor_Map_Properties_FormClosed;
        }

        /// <summary>
        /// Generic so that callers get the concrete control back. The label sits at x 10 and the
        /// control at x 140, with rows 26 pixels apart; for example, row 4 is at y = 10 + 104 =
        /// 114.
        /// </summary>
        private T add<T>(T control, string caption, int row, int width) where T : Control
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(10, 13 + row * 26, 120, 20);
            control.SetBounds(140, 10 + row * 26, width, 22);
            this.Controls.Add(label);
            this.Controls.Add(control);
            return control;
        }

        private static NumericUpDown number(int minimum, int maximum, int value)
        {
            NumericUpDown box = new NumericUpDown();
            box.Minimum = minimum;
            box.Maximum = maximum;
            // Clamps the stored value, because setting Value outside Minimum..Maximum throws: a
            // stored volume of 150 shows as 100, and OK would then save 100.
            box.Value = Math.Max(minimum, Math.Min(maximum, value));
            return box;
        }

        /// <summary>
        /// A list of the Music or Sounds folder's files, and a button that opens the music player
        /// (Form2) on that folder; choosing a file and a volume there writes them into this dialog.
        /// </summary>
        private ComboBox addSoundChoice(string caption, int row, string selected, bool enviSound)
        {
            string folder = yrpg_Ptr.returnPath() + (enviSound ? "\\Sounds" : "\\Music");
            ComboBox files = add(new ComboBox(), caption, row, 170);
            Editor.check_CbItems(files, folder, "*.*");
            files.DropDownStyle = ComboBoxStyle.DropDownList;
            // A file not among the folder's items leaves nothing selected, so OK then stores an
            // empty name.
            files.SelectedItem = selected;
            Button choose = new Button();
            choose.Text = "...";
            choose.SetBounds(315, 10 + row * 26, 30, 22);
            // Each click refills the player's list from this folder and sets its two flags
            // opposite to each other, marking whether a chosen file is for music or for
            // environment sound.
            choose.Click += (sender, e) =>
            {
                Editor.check_LbItems(yrpg_Ptr.Form2.listBox7, folder, "*.*");
                yrpg_Ptr.Form2.envi_Sound = enviSound;
                yrpg_Ptr.Form2.map_Music = !enviSound;
                yrpg_Ptr.Form2.Show();
            };
            this.Controls.Add(choose);
            return files;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // Trimmed, so in create mode a designation of only spaces counts as empty: OK does
            // nothing and the dialog stays open.
            string designation = designation_textBox.Text.Trim();
            if (createMode)
            {
                if (designation.Equals("")) return;
                // checkWinFormat decides which names are allowed; a rejected name shows a message
                // and keeps the dialog open with nothing written.
                if (!yrpg_Ptr.checkWinFormat(designation))
                {
                    MessageBox.Show("The entered designation contains illegal characters. Please avoid the using of  \\ / : * ? \" < > |");
                    return;
                }
            }
            // The old size values are kept so that the check after the writes can tell whether the
            // ground must be rebuilt.
            string oldSize = map.size;
            int oldSizeX = map.customSizeX, oldSizeY = map.customSizeY;
            // Every row is written, in both modes, before the size check below.
            map.size = size_comboBox.Text;
            map.customSizeX = (int)customSizeX_numericUpDown.Value;
            map.customSizeY = (int)customSizeY_numericUpDown.Value;
            map.mapMusic = music_comboBox.Text;
            map.musicVolume = (int)musicVolume_numericUpDown.Value;
            map.enviSound = environmentSound_comboBox.Text;
            map.enviVolume = (int)enviSoundVolume_numericUpDown.Value;
            map.encounter_On = encounter_checkBox.Checked;
            map.encounterFrequency = (int)encounterFrequency_numericUpDown.Value;
            map.enemyGroup = enemyGroup_textBox.Text;

            if (createMode)
            {
                // The lowest free number, as pasting takes it.
                int number = yrpg_Ptr.findFreeMapNumber();
                // A four-digit number plus the typed name: free number 7 and "Cave" give
                // "0007_Cave". This is used as the allMaps entry, as the file name with ".ymp" and
                // as the node text.
                map.mapDesignation = number.ToString("0000") + "_" + designation;
                map.mapContainer = yrpg_Ptr.SaveNodes(container);
                yrpg_Ptr.allMaps.Add(map.mapDesignation);
                // Saved as the only map inside a new ymap root, under the project's Maps folder.
                Editor.SerializeYMAPToXML(new ymap() { Editor_Object_Save = map }, yrpg_Ptr.returnPath() + "\\Maps\\" + map.mapDesignation + ".ymp");
                container.Nodes.Add(map.mapDesignation + ".ymp");
                container.Expand();
                yrpg_Ptr.setTreeIcons();
            }
            else if (!map.size.Equals(oldSize) || map.customSizeX != oldSizeX || map.customSizeY != oldSizeY
                || (map.size.Equals("Custom") && map.gridLine.Count == 0))
            {
                // The open map's ground follows its new size; a Custom map made in create mode
                // gets its grid here.
                if (map.size.Equals("Custom")) Scheduler.AddEventVoidThreadSafe(yrpg_Ptr.create_localForeign_terrain);
                else Scheduler.AddEventVoidThreadSafe(yrpg_Ptr.create_interface_terrain);
            }
            // Closing raises FormClosed, which gives the Editor back.
            Close();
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
