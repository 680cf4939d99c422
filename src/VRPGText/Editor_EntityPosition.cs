/*
 * Keeps four number boxes in step with the editor's selected entity record. Showing or activating
 * the window copies the record's position and pan into the boxes. A change in any box copies all
 * four values into newPosition and newPan and queues moveEntity through the Scheduler. moveEntity
 * writes them into both the record and the engine entity, then saves the record. The filling flag
 * keeps the copy-in from being taken as a user change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AcknexWrapper;

namespace VRPGText
{
    /// <summary>
    /// Tool window that shows and sets the selected entity's position and pan, in the entity and
    /// in its record of the open map.
    /// </summary>
    public class Editor_EntityPosition : Form
    {
        private Editor yrpg_Ptr;
        /// <summary>
        /// Set while showSelectedEntity writes the boxes, whose ValueChanged events would otherwise
        /// queue a move of the same values.
        /// </summary>
        private bool filling = false;
        private NumericUpDown position_x, position_y, position_z, pan;
        /// <summary>
        /// Handed from the UI thread to moveEntity and read when a queued call runs, so every
        /// queued call applies the values most recently entered.
        /// </summary>
        private vector newPosition;
        private double newPan;

        public Editor_EntityPosition(Editor yrpg_Ptr)
        {
            this.yrpg_Ptr = yrpg_Ptr;
            this.Text = "Entity position";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ClientSize = new Size(250, 130);
            position_x = addRow("x", 0, -1000000, 1000000);
            position_y = addRow("y", 1, -1000000, 1000000);
            position_z = addRow("z", 2, -1000000, 1000000);
            // Setting Value outside Minimum..Maximum throws, so showSelectedEntity needs the
            // record's pan within -3600..3600 and its position within the ranges above.
            pan = addRow("pan", 3, -3600, 3600);
            this.VisibleChanged += showSelectedEntity;
            this.Activated += showSelectedEntity;
            this.FormClosing += Editor_EntityPosition_FormClosing;
        }

        /// <summary>
        /// Rows are 28 pixels apart: row 3 puts its box at y = 10 + 3 * 28 = 94.
        /// </summary>
        private NumericUpDown addRow(string caption, int row, int minimum, int maximum)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(10, 12 + row * 28, 80, 20);
            NumericUpDown box = new NumericUpDown();
            box.Minimum = minimum;
            box.Maximum = maximum;
            box.DecimalPlaces = 2;
            box.SetBounds(100, 10 + row * 28, 130, 20);
            box.ValueChanged += values_Changed;
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        private void showSelectedEntity(object sender, EventArgs e)
        {
            Editor_Entity record = yrpg_Ptr.tempEntity_YRPGObject;
            // Runs before the early return, so the controls are disabled whenever no entity is
            // selected, even while the window is hidden.
            foreach (Control control in Controls) control.Enabled = record != null;
            if (!Visible || record == null) return;
            filling = true;
            position_x.Value = record.position.x;
            position_y.Value = record.position.y;
            position_z.Value = record.position.z;
            pan.Value = (decimal)record.pan;
            filling = false;
        }

        private void values_Changed(object sender, EventArgs e)
        {
            if (filling || yrpg_Ptr.tempEntity_YRPGObject == null) return;
            newPosition = new vector(position_x.Value, position_y.Value, position_z.Value);
            newPan = (double)pan.Value;
            // Queued rather than run here, because the engine entity is changed on the engine
            // thread.
            Scheduler.AddEventVoidThreadSafe(moveEntity);
        }

        /// <summary>
        /// Runs on the engine thread: moves the selected entity and writes its record.
        /// </summary>
        private IEnumerable<ScheduleMethod> moveEntity()
        {
            Editor_Entity record = yrpg_Ptr.tempEntity_YRPGObject;
            // Checked again on the engine thread; if either is null, the queued move does nothing.
            if (record != null && yrpg_Ptr.tempEntity != null)
            {
                record.position = newPosition;
                record.pan = newPan;
                yrpg_Ptr.tempEntity.x = (double)newPosition.x;
                yrpg_Ptr.tempEntity.y = (double)newPosition.y;
                yrpg_Ptr.tempEntity.z = (double)newPosition.z;
                yrpg_Ptr.tempEntity.pan = newPan;
                yrpg_Ptr.saveTempEntity();
            }
            yield break;
        }

        private void Editor_EntityPosition_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the window; the editor toggles it through Visible.
            e.Cancel = true;
            Hide();
        }
    }
}
