/*
 * Mirrors the open map's sun settings in eleven number boxes. When the window becomes visible, the
 * map's values are copied in under the filling flag. Any later box change copies all eleven back
 * into the map and queues applySun, which runs reloadSun on the engine thread. reloadSun is the
 * only step that moves the map's values into the engine, and it scales the ambient colour by the
 * ambient light percentage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AcknexWrapper;

namespace VRPGText
{
    /// <summary>
    /// Tool window for the open map's sun: sunlight and ambient light, the sun's pan, tilt and
    /// roll, and the sun and ambient colours (red, green, blue in x, y, z). Changes go into the map
    /// and, on the engine thread, into the engine's sun variables.
    /// </summary>
    public class Editor_Sunlight : Form
    {
        private Editor yrpg_Ptr;
        /// <summary>
        /// Set while the boxes are filled from the map, so their ValueChanged events aren't taken
        /// as edits.
        /// </summary>
        private bool filling = false;
        private NumericUpDown sunlight, ambientlight, sun_pan, sun_tilt, sun_roll;
        private NumericUpDown sun_red, sun_green, sun_blue, ambient_red, ambient_green, ambient_blue;

        public Editor_Sunlight(Editor yrpg_Ptr)
        {
            this.yrpg_Ptr = yrpg_Ptr;
            this.Text = "Sun";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ClientSize = new Size(260, 330);
            // The map's values must lie within these ranges, because the visibility handler sets
            // Value directly and an out-of-range Value throws.
            sunlight = addRow("Sunlight", 0, 0, 100);
            ambientlight = addRow("Ambient light", 1, 0, 100);
            sun_pan = addRow("Sun pan", 2, 0, 360);
            sun_tilt = addRow("Sun tilt", 3, -90, 90);
            sun_roll = addRow("Sun roll", 4, 0, 100000);
            // Colour channels run 0..255 and are kept in a vector's x, y and z.
            sun_red = addRow("Sun red", 5, 0, 255);
            sun_green = addRow("Sun green", 6, 0, 255);
            sun_blue = addRow("Sun blue", 7, 0, 255);
            ambient_red = addRow("Ambient red", 8, 0, 255);
            ambient_green = addRow("Ambient green", 9, 0, 255);
            ambient_blue = addRow("Ambient blue", 10, 0, 255);
            // The boxes are refilled only when the window becomes visible.
            this.VisibleChanged += Editor_Sunlight_VisibleChanged;
            this.FormClosing += Editor_Sunlight_FormClosing;
        }

        private NumericUpDown addRow(string caption, int row, int minimum, int maximum)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(10, 12 + row * 28, 110, 20);
            NumericUpDown box = new NumericUpDown();
            box.Minimum = minimum;
            box.Maximum = maximum;
            box.SetBounds(130, 10 + row * 28, 110, 20);
            box.ValueChanged += values_Changed;
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// Shows the open map's values whenever the window appears.
        /// </summary>
        private void Editor_Sunlight_VisibleChanged(object sender, EventArgs e)
        {
            Editor_Object map = yrpg_Ptr.current_Map_Object;
            // Hiding also raises VisibleChanged, but only showing refills the boxes; with no open
            // map, the boxes keep their last values.
            if (!Visible || map == null) return;
            filling = true;
            sunlight.Value = (decimal)map.sunlight;
            ambientlight.Value = (decimal)map.ambientlight;
            sun_pan.Value = (decimal)map.sunlight_pan;
            sun_tilt.Value = (decimal)map.sunlight_tilt;
            sun_roll.Value = (decimal)map.sunlight_roll;
            sun_red.Value = map.suncolor.x;
            sun_green.Value = map.suncolor.y;
            sun_blue.Value = map.suncolor.z;
            ambient_red.Value = map.ambientcolor.x;
            ambient_green.Value = map.ambientcolor.y;
            ambient_blue.Value = map.ambientcolor.z;
            filling = false;
        }

        private void values_Changed(object sender, EventArgs e)
        {
            Editor_Object map = yrpg_Ptr.current_Map_Object;
            if (filling || map == null) return;
            // All eleven boxes are written on any single change, so the others are stored exactly
            // as they are shown.
            map.sunlight = (double)sunlight.Value;
            map.ambientlight = (double)ambientlight.Value;
            map.sunlight_pan = (double)sun_pan.Value;
            map.sunlight_tilt = (double)sun_tilt.Value;
            map.sunlight_roll = (double)sun_roll.Value;
            map.suncolor = new vector(sun_red.Value, sun_green.Value, sun_blue.Value);
            map.ambientcolor = new vector(ambient_red.Value, ambient_green.Value, ambient_blue.Value);
            // Each change queues one applySun; each run reads the map at the moment it runs, so
            // later runs repeat the latest values.
            Scheduler.AddEventVoidThreadSafe(applySun);
        }

        /// <summary>
        /// The yield break makes this an iterator that the Scheduler can run; it ends right after
        /// reloadSun.
        /// </summary>
        private IEnumerable<ScheduleMethod> applySun()
        {
            reloadSun();
            yield break;
        }

        /// <summary>
        /// Puts the open map's sun values into the engine. Runs on the engine thread and touches
        /// no control.
        /// </summary>
        public void reloadSun()
        {
            Editor_Object map = yrpg_Ptr.current_Map_Object;
            // With no open map, the engine's sun is left as it is.
            if (map == null) return;
            // Sunlight and the sun colour go in unscaled; only the ambient colour is scaled below.
            EngVar.sun_light = map.sunlight;
            EngVar.sun_angle.pan = map.sunlight_pan;
            EngVar.sun_angle.tilt = map.sunlight_tilt;
            EngVar.sun_angle.roll = map.sunlight_roll;
            EngVar.sun_color.red = (double)map.suncolor.x;
            EngVar.sun_color.green = (double)map.suncolor.y;
            EngVar.sun_color.blue = (double)map.suncolor.z;
            // Ambient light is a percentage of the ambient colour: red 200 at ambient light 50
            // gives 200 * 50 / 100 = 100.
            EngVar.ambient_color.red = (double)map.ambientcolor.x * map.ambientlight / 100;
            EngVar.ambient_color.green = (double)map.ambientcolor.y * map.ambientlight / 100;
            EngVar.ambient_color.blue = (double)map.ambientcolor.z * map.ambientlight / 100;
        }

        private void Editor_Sunlight_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the window; the editor toggles it through Visible.
            e.Cancel = true;
            Hide();
        }
    }
}
