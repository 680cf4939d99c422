using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AcknexWrapper;

namespace VRPGText
{
    /// <summary>
    /// Tool window for the open map's fog: begin and end distance (trackBar1, trackBar2) and the
    /// fog colour (comboBox1: none, or one of the engine's four fog colours). Changes go into the
    /// map and, on the engine thread, into the camera's fog range and fog_color.
    /// </summary>
    public class Editor_Fog : Form
    {
        private Editor yrpg_Ptr;
        public TrackBar trackBar1;
        public TrackBar trackBar2;
        public ComboBox comboBox1;
        public Label fogBeginText;
        public Label fogEndText;

        public Editor_Fog(Editor yrpg_Ptr)
        {
            this.yrpg_Ptr = yrpg_Ptr;
            this.Text = "Fog";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ClientSize = new Size(300, 190);
            trackBar1 = addTrackBar("Fog begin", 0, out fogBeginText);
            trackBar2 = addTrackBar("Fog end", 1, out fogEndText);
            comboBox1 = new ComboBox();
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Items.AddRange(new object[] { "none", "fog colour 1", "fog colour 2", "fog colour 3", "fog colour 4" });
            comboBox1.SetBounds(10, 150, 150, 20);
            comboBox1.SelectionChangeCommitted += values_Changed;
            this.Controls.Add(comboBox1);
            this.FormClosing += Editor_Fog_FormClosing;
        }

        private TrackBar addTrackBar(string caption, int row, out Label valueText)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(10, 10 + row * 70, 100, 20);
            valueText = new Label();
            valueText.Text = "0";
            valueText.SetBounds(200, 10 + row * 70, 90, 20);
            TrackBar trackBar = new TrackBar();
            trackBar.Maximum = 50000;
            trackBar.TickFrequency = 5000;
            trackBar.LargeChange = 500;
            trackBar.SetBounds(10, 30 + row * 70, 280, 45);
            trackBar.ValueChanged += trackBar_ValueChanged;
            trackBar.Scroll += values_Changed;
            this.Controls.Add(label);
            this.Controls.Add(valueText);
            this.Controls.Add(trackBar);
            return trackBar;
        }

        private void trackBar_ValueChanged(object sender, EventArgs e)
        {
            fogBeginText.Text = trackBar1.Value.ToString();
            fogEndText.Text = trackBar2.Value.ToString();
        }

        /// <summary>
        /// Only the user's changes are written back; the editor sets the controls from the map.
        /// </summary>
        private void values_Changed(object sender, EventArgs e)
        {
            Editor_Object map = yrpg_Ptr.current_Map_Object;
            if (map == null || comboBox1.SelectedIndex < 0) return;
            map.fog_Begin = trackBar1.Value;
            map.fog_End = trackBar2.Value;
            map.fog_Color = (short)comboBox1.SelectedIndex;
            Scheduler.AddEventVoidThreadSafe(applyFog);
        }

        /// <summary>
        /// As at map load: a fog colour of zero means no fog.
        /// </summary>
        private IEnumerable<ScheduleMethod> applyFog()
        {
            Editor_Object map = yrpg_Ptr.current_Map_Object;
            if (map != null && map.fog_Color > 0)
            {
                EngVar.fog_color = map.fog_Color;
                EngVar.camera.fog_start = map.fog_Begin;
                EngVar.camera.fog_end = map.fog_End;
            }
            else
            {
                EngVar.fog_color = 0;
            }
            yield break;
        }

        private void Editor_Fog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the window; the editor toggles it through Visible.
            e.Cancel = true;
            Hide();
        }
    }
}
