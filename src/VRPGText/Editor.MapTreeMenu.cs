/*
 * Handles the editor form's map tree and entity controls: double-clicking a .ymp node requests a
 * map load and locks the tree, paste writes a copy of the stored map under a newly numbered
 * designation, and rename rewrites container names in the map files on disk. Entity undo and the
 * invisibility checkbox disable their control and hand the work to the engine's Scheduler. Shared
 * state sits in fields of the partial Editor class, such as loadNow/saveNow, tempNode_,
 * tempEntity, allMaps, mapToCopy and entityUndoList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using AcknexWrapper;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq.Expressions;

namespace VRPGText
{
    public partial class Editor : Form
    {
        private void mapTree_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicks are ignored while a load or save is pending, so a second request
            // cannot start on top of the first.
            if (!loadNow && !saveNow)
            {
                if (mapTree.SelectedNode == null || mapTree.SelectedNode.Text.Equals("") || !mapTree.SelectedNode.Text.Contains(".ymp")) return;
                button3.Enabled = false;
                // Only one node is highlighted at a time: the previously loaded node gets its
                // normal colour back before the new one is marked.
                if (tempNode_ != null) { tempNode_.ForeColor = SystemColors.ControlText; }
                tempNode_ = mapTree.SelectedNode;
                mapTree.SelectedNode.ForeColor = SystemColors.Highlight;
                loadNow = true;
                Place_Mode_checkBox.Checked = false;
                // Setting loadNow asks for the load, and the tree stays disabled from here so no
                // other map can be picked meanwhile.
                mapTree.Enabled = false;
            }
        }

        private void changeSkin_button_Click(object sender, EventArgs e)
        {
            // The whole form is disabled while the skin dialog is open. Texture assignment is
            // offered only when an entity is selected.
            Enabled = false;
            if (tempEntity == null)
            {
                customSkin.assignTexture_Button.Enabled = false;
                customSkin.originalTexture_button.Enabled = false;
            }
            else
            {
                customSkin.assignTexture_Button.Enabled = true;
                customSkin.originalTexture_button.Enabled = true;
            }
            customSkin.Show();
        }
        
        private void contextMenuStrip1_Opening(object sender, EventArgs e)
        {
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The new name is the designation part joined to a fresh four-digit prefix. For
            // example, a free number of 7 gives "0007_" plus that part.
            string separatedDesignation = separateFromFirst(mapToCopy.Editor_Object_Save.mapDesignation, '_');

            int counterH = findFreeMapNumber();
            String format = "0000";
            allMaps.Add(counterH.ToString(format) + "_" + separatedDesignation);
            Editor_Object tempObjectMap = new Editor_Object(counterH.ToString(format) + "_" + separatedDesignation, SaveNodes(mapTree.SelectedNode), Editor_Input.sizeMap);

            // mapToCopy is changed in place, so a later paste starts from this new designation and
            // the container of the node selected now.
            mapToCopy.Editor_Object_Save.mapDesignation = counterH.ToString(format) + "_" + separatedDesignation;
            mapToCopy.Editor_Object_Save.mapContainer = SaveNodes(mapTree.SelectedNode);

            // The file goes to Maps\<designation>.ymp under the path from yed_Ptr, and the
            // matching node is added under the selected container.
            SerializeYMAPToXML(mapToCopy, yed_Ptr.returnPath() + "\\Maps\\" + mapToCopy.Editor_Object_Save.mapDesignation + ".ymp");
            mapTree.SelectedNode.Nodes.Add(counterH.ToString(format) + "_" + separatedDesignation + ".ymp");
            mapList.Add(new Editor_Object(separatedDesignation, ""));
            setTreeIcons();
        }

        /// <summary>
        /// The number that the next map's NNNN_ prefix takes: the lowest one that no map in
        /// allMaps has.
        /// </summary>
        public int findFreeMapNumber()
        {
            List<int> value = new List<int>();
            // Convert.ToInt16 throws a FormatException if an entry's first four characters are not
            // a number.
            foreach (string a in allMaps) value.Add(Convert.ToInt16(a.Substring(0, 4)));
            value.Sort();

            int counterH = 0;
            // Traced examples: {1,3} breaks at index 0 and gives 2. {1,2,3} reaches the last index
            // 2 and gives 2+2=4. A smallest number above 1 gives 1.
            for (counterH = 0; counterH < value.Count; counterH++)
            {
                if (value[0] > 1)
                {
                    counterH = 1;
                    break;
                }
                if (((value.Count) - 1).Equals(counterH))
                {
                    counterH += 2;
                    break;
                }
                if (!((value[counterH] + 1).Equals(value[counterH + 1])))
                {
                    counterH = value[counterH] + 1;
                    break;
                }
            }
            // With an empty allMaps the loop never runs, so numbering starts at 1.
            if (counterH == 0) counterH = 1;
            return counterH;
        }

        private void renameToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            string entityDesignation = mapTree.SelectedNode.Text;
            // The input box starts with a single space. An answer that is blank after Trim is
            // dropped without a message.
            string result = " ";

                if (Editor_Input.InputBox("Rename Container", "Designation:", ref result) == DialogResult.OK)
                {
                    if (!checkWinFormat(result))
                    {
                        MessageBox.Show("The entered designation contains illegal characters. Please avoid the using of  \\ / : * ? \" < > |");
                        return;
                    }
                    if (result.Trim().Equals(""))
                    {
                        return;
                    }

                    string Before_Input = mapTree.SelectedNode.Text;

                    // This local string array shadows the allMaps field, so the field is not
                    // touched here.
                    string[] allMaps = listFiles(yed_Ptr.returnPath() + "\\Maps\\", "*.ymp");
                    foreach (string m in allMaps)
                    {
                        ymap currentMap = DeserializeXmlToYMAP(yed_Ptr.returnPath() + "\\Maps\\" + StringHelper.separateSlash(m));
                        // Only the first container entry of each map is compared, and the match is
                        // exact. Any map already using the new name aborts the rename.
                        if (currentMap.Editor_Object_Save.mapContainer[0].Equals(result))
                        {
                            System.Windows.Forms.MessageBox.Show("There is already a Map Container with this designation. Please choose another designation for this Map Container.", "Illegal Designation", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    Before_Input = mapTree.SelectedNode.Text;

                    allMaps = listFiles(yed_Ptr.returnPath() + "\\Maps\\", "*.ymp");
                    foreach (string m in allMaps)
                    {
                        ymap currentMap = DeserializeXmlToYMAP(yed_Ptr.returnPath() + "\\Maps\\" + StringHelper.separateSlash(m));
                        if (currentMap.Editor_Object_Save.mapContainer[0].Equals(mapTree.SelectedNode.Text))
                        {
                            // The container list is replaced with the single new name. The result
                            // is written to a "temp_" file next to the original rather than over
                            // it.
                            currentMap.Editor_Object_Save.mapContainer.Clear();
                            currentMap.Editor_Object_Save.mapContainer.Add(result);
                            SerializeYMAPToXML(currentMap, yed_Ptr.returnPath() + "\\Maps\\temp_" + currentMap.Editor_Object_Save.mapDesignation + ".ymp");
                        }
                    }
                    mapTree.SelectedNode.Text = result;
                }
        }

        private void entityUndo_button_Click(object sender, EventArgs e)
        {
            if (entityUndoList.Count < 1) return;
            // BeginInvoke queues the disable on the UI thread, so it may run after the branches
            // below.
            entityUndo_button.BeginInvoke((Action)(delegate
            {
                entityUndo_button.Enabled = false;
            }));
            // Only the newest entry is used. A "Delete" entry recreates the model at its stored
            // position with RestoreUndoEntity as callback, and a "Create" entry schedules
            // UndoingEntity. Any other mark does nothing here.
            if (entityUndoList[entityUndoList.Count - 1].marked.Equals("Delete")) ENTITY.ent_create(entityUndoList[entityUndoList.Count - 1].model, new Vector((double)entityUndoList[entityUndoList.Count - 1].position.x, (double)entityUndoList[entityUndoList.Count - 1].position.y, (double)entityUndoList[entityUndoList.Count - 1].position.z), RestoreUndoEntity);
            else if (entityUndoList[entityUndoList.Count - 1].marked.Equals("Create")) Scheduler.AddEventVoidThreadSafe(UndoingEntity);
        }

        private void entityInvisible_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox is locked until the scheduled flag change has run, so toggles cannot
            // pile up.
            entityInvisible_CheckBox.Enabled = false;
            Scheduler.AddEventVoidThreadSafe(EntFlags);
        }
        private IEnumerable<ScheduleMethod> entityInvisible_Scheduling()
        {
            // Sets or clears the value-4 bit of tempEntity.flags to match the checkbox. As an
            // iterator, this body runs only when the scheduler first enumerates it.
            if (entityInvisible_CheckBox.Checked) tempEntity.flags |= 4;
            else tempEntity.flags &= ~4;
            // The re-enable goes through BeginInvoke so the control is touched on its own UI
            // thread.
            entityInvisible_CheckBox.BeginInvoke((Action)(delegate
            {
                entityInvisible_CheckBox.Enabled = true;
            }));
            yield break;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released first, then the engine, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The engine's window goes with the form, so the engine and its loop end too.
            if (disposing) Scheduler.CloseEngineAndScheduler();
            base.Dispose(disposing);
        }
    }
}
