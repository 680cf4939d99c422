using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using AcknexWrapper;
using System.Runtime.InteropServices;
using VRPGText;
using System.Windows.Forms;

namespace VRPGText
{
    public partial class Editor
    {
        /// <summary>
        /// Enables menu entries by the selected node: ".ymp" nodes are maps, other nodes are
        /// containers, and no selection allows only new containers. Paste needs a copied map.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.mapTree.SelectedNode != null)
                if (this.mapTree.SelectedNode.Text.EndsWith(".ymp"))
                {
                    this.copyToolStripMenuItem.Enabled = true;
                    this.pasteToolStripMenuItem.Enabled = false;
                    this.createYMAPToolStripMenuItem.Enabled = false;
                    this.MapContainerToolStripMenuItem.Enabled = false;
                    this.renameYMAPToolStripMenuItem1.Enabled = true;
                    this.removeYMAPToolStripMenuItem1.Enabled = true;
                    this.removeMapContainerToolStripMenuItem.Enabled = false;
                    this.newMapContainerToolStripMenuItem.Enabled = false;
                    this.renameToolStripMenuItem.Enabled = false;
                }
                else if (this.mapTree.SelectedNode != null && !(this.mapTree.SelectedNode.Text.EndsWith(".ymp")))
                {
                    this.copyToolStripMenuItem.Enabled = false;
                    this.pasteToolStripMenuItem.Enabled = true;
                    this.YMAPToolStripMenuItem.Enabled = true;
                    this.renameYMAPToolStripMenuItem1.Enabled = false;
                    this.removeYMAPToolStripMenuItem1.Enabled = false;
                    this.createYMAPToolStripMenuItem.Enabled = true;
                    this.MapContainerToolStripMenuItem.Enabled = true;
                    this.newMapContainerToolStripMenuItem.Enabled = false;
                    this.removeMapContainerToolStripMenuItem.Enabled = true;
                    this.renameToolStripMenuItem.Enabled = true;
                }

            if (this.mapTree.SelectedNode == null)
            {
                this.copyToolStripMenuItem.Enabled = false;
                this.pasteToolStripMenuItem.Enabled = false;
                this.YMAPToolStripMenuItem.Enabled = false;
                this.renameYMAPToolStripMenuItem1.Enabled = false;
                this.removeYMAPToolStripMenuItem1.Enabled = false;
                this.createYMAPToolStripMenuItem.Enabled = false;
                this.MapContainerToolStripMenuItem.Enabled = true;
                this.newMapContainerToolStripMenuItem.Enabled = true;
                this.removeMapContainerToolStripMenuItem.Enabled = false;
                this.renameToolStripMenuItem.Enabled = false;
            }

            if (current_Map_Object != null)
                if (this.mapTree.SelectedNode != null)
                    if (initializedMap == true && mapTree.SelectedNode.Text.Equals(current_Map_Object.mapDesignation + ".ymp") == true)
                    {
                        this.propertiesToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        this.propertiesToolStripMenuItem.Enabled = false;
                    }

            // Decided last, so it overrides the paste setting made above for every node kind.
            if (mapToCopy == null) this.pasteToolStripMenuItem.Enabled = false;
            else this.pasteToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Renames the selected map. The designation must use valid Windows characters, must not be
        /// blank and must not be taken by another map; the number prefix stays.
        /// </summary>
        private void renameToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            {
                string oldName = mapTree.SelectedNode.Text;
                string designation = " ";
                if (Editor_Input.InputBox("Rename Map", "Designation:", ref designation) == DialogResult.OK)
                {
                    if (checkWinFormat(designation) == false)
                    {
                        MessageBox.Show("The entered designation contains illegal characters. Please avoid the using of " + " \\ / : * ? \" < > |");
                        return;
                    }

                    // A blank designation cancels quietly, after the character check has already
                    // passed.
                    if (designation.Trim().Equals(""))
                    {
                        return;
                    }
                    // Every map file is read, so the duplicate check grows with the number of
                    // maps.
                    foreach (string mapTitle in allMaps)
                    {
                        ymap yMAP_ = DeserializeXmlToYMAP(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + mapTitle + ".ymp");
                        Editor_Object objSchema = yMAP_.Editor_Object_Save;

                        if (objSchema.mapDesignation.Equals(designation))
                        {
                            MessageBox.Show("There is already a Yume Map with the designation " + "'" + designation + "'" + ". Please change the designation or delete the existing map in order to create a map");
                            return;
                        }
                    }
                }
                else
                {
                    return;
                }

                string newName = mapTree.SelectedNode.Text;
                // Keeps the four-digit number prefix, so the renamed map keeps its slot number.
                newName = newName.Substring(0, 4);
                mapTree.SelectedNode.Text = newName + "_" + designation + ".ymp";

                int i = 0;
                // Looks for existing entries with this name; matching entries are changed as well.
                for (int allM = 0; allM < allMaps.Count; allM++) //Prüfe auf existierende Einträge mit diesem Namen, wenn gleiche Einträge, verändere sie auch
                {
                    // oldName carries the ".ymp" extension, four characters long including the
                    // dot, which is cut off to compare against allMaps.
                    if (allMaps[allM].Equals(oldName.Substring(0, oldName.Length - 4)))
                    {
                        ymap yMAP = DeserializeXmlToYMAP(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + allMaps[allM] + ".ymp");
                        yMAP.Editor_Object_Save.mapDesignation = newName + "_" + designation;
                        // The rename is written only to a temp_ file under the old name; saving
                        // later moves it to the new designation.
                        SerializeYMAPToXML(yMAP, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + separateMimeType(oldName) + ".ymp");

                        if (currentMap != null) //Wenn die Map nicht über Rename Tool geändert wird und die selektierte map die gleiche wie die oldName ist, setze currentMap zu Newname
                            if (currentMap.Equals(oldName))
                            {
                                currentMap = newName + "_" + designation + ".ymp";
                                this.Text = "YED" + " - " + current_Map_Object.mapDesignation;
                            }
                    }
                    i = 0;
                    while (i < allMaps.Count)//Im entsprechenden Array verändern
                    {
                        // allMaps holds names without ".ymp", but oldName still has it, so this
                        // comparison matches only a stored name that itself ends in ".ymp".
                        if (allMaps[i].Equals(oldName))
                        {
                            allMaps[i] = newName + "_" + designation;
                        }
                        i++;
                    }
                }

                if (current_Map_Object != null)
                    if (current_Map_Object.mapDesignation.Equals(separateMimeType(oldName)))
                    {
                        current_Map_Object.mapDesignation = newName + "_" + designation;
                        ymap nyMap = new ymap();
                        nyMap.Editor_Object_Save = current_Map_Object;
                        SerializeYMAPToXML(nyMap, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + separateMimeType(oldName) + ".ymp");
                    }
                if (this.Text.Equals("YED - " + separateMimeType(oldName)))
                {
                    this.Text = "YED - " + current_Map_Object.mapDesignation;
                }
            }
        }

#if OTHER_ENGINE_API
        public IEnumerable<ScheduleMethod> searchSky()
        {
            mapproc skyprocess = null;

            // Polls each scheduler step until the sky model process exists and has no children
            // left.
            while (Engine.proc_multiple_child_count(skyprocess) != 0
                || skyprocess == null)
            {
                skyprocess = Engine.proc_multiple_find("emodel*.tmd");
                yield return method(() =>
                {
                });
            }
            // The sky assignment runs as part of this routine, step by step.
            foreach (ScheduleMethod step in assignSkyTexture()) yield return step;
            
        }

        public IEnumerable<ScheduleMethod> assignSkyTexture()
        {
            if (current_Map_Object != null)
            {
                // 5000 - 2048 = 2952; the skydome is sunk by this much below the origin.
                float skyheight = 5000 - 2048;
                switch (current_Map_Object.sky_Type)
                {
                    case 0: //Kein Sky
                        yield return method(() =>
                        {
                            // The process_ flags record which sky object exists; each branch
                            // disposes the others first, so at most one sky type stays active.
                            if (process_Cube == true)
                            {
                                process_Cube = false;
                                for (int i = 0; i < 6; i++)
                                {
                                    cube_s[i] = 0;
                                    cube_t[i] = 0;
                                    cube_visible[i] = 0;
                                    cube_effect[i] = 0;
                                }
                                // Unlike the sphere, the cube and the skydome are disposed without
                                // a null check, so their flags must be true only while the object
                                // exists.
                                sky_Cube.Dispose();
                            }

                            if (process_Sphere == true)
                            {
                                process_Sphere = false;
                                if (sky_Sphere != null)
                                {
                                    sky_Sphere.Dispose();
                                }
                            }

                            if (process_Skydome == true)
                            {
                                process_Skydome = false;
                                sky_Skydome.Dispose();
                            }
                        });
                        break;
                    case 1: //Cube
                        yield return method(() =>
                        {
                            if (process_Cube == false)
                            {
                                sky_Cube = new EngineObject();
                                sky_Cube.X = -1;
                                sky_Cube.Y = -1;
                                sky_Cube.Z = -1;
                                sky_Cube.visible = 0;
                                Engine.gen.ambient = 0;
                                Engine.gen.red = 32;
                                Engine.gen.green = 32;
                                Engine.gen.blue = 32;
                                Engine.gen.change_lightmap();
                                for (int i = 0; i < 6; i++)
                                {
                                    cube_s[i] = 256;
                                    cube_t[i] = 256;
                                    cube_visible[i] = 1;
                                    // The effect value is 128 + 256 + 50000000 = 50000384.
                                    cube_effect[i] = 128 + 256 + 50000000;
                                }

                                process_Cube = true;
                            }

                            // skyStart makes the sky start up only once, on the first call after
                            // it is set.
                            if (skyStart == true)
                            {
                                sky_Start();
                                skyStart = false;
                            }

                            if (process_Sphere == true)
                            {
                                process_Sphere = false;
                                if (sky_Sphere != null)
                                {
                                    sky_Sphere.Dispose();
                                }
                            }

                            if (process_Skydome == true)
                            {
                                process_Skydome = false;
                                sky_Skydome.Dispose();
                            }
                        });
                        break;
                    case 2: //Sphere
                        yield return method(() =>
                        {
                            if (process_Cube == true)
                            {
                                process_Cube = false;
                                for (int i = 0; i < 6; i++)
                                {
                                    cube_s[i] = 0;
                                    cube_t[i] = 0;
                                    cube_visible[i] = 0;
                                    cube_effect[i] = 0;
                                }
                                sky_Cube.Dispose();
                            }

                            if (process_Sphere == false)
                            {
                                sky_Sphere = new EngineObject();
                                sky_Sphere.X = -1;
                                sky_Sphere.Y = -1;
                                sky_Sphere.Z = -1;
                                sky_Sphere.PIVOT = 2;
                                sky_Sphere.scale_x = 0.1f;
                                sky_Sphere.scale_y = 0.1f;
                                sky_Sphere.scale_z = 0.1f;
                                sky_Sphere.visible = 0;
                                sky_Sphere.after = 3000;

                                process_Sphere = true;
                            }

                            if (skyStart == true)
                            {
                                sky_Instance();
                                skyStart = false;
                            }

                            if (process_Skydome == true)
                            {
                                process_Skydome = false;
                                sky_Skydome.Dispose();
                            }
                        });
                        break;
                    case 3: //Skydome
                        yield return method(() =>
                        {
                            if (process_Cube == true)
                            {
                                process_Cube = false;
                                for (int i = 0; i < 6; i++)
                                {
                                    cube_s[i] = 0;
                                    cube_t[i] = 0;
                                    cube_visible[i] = 0;
                                    cube_effect[i] = 0;
                                }
                                sky_Cube.Dispose();
                            }

                            if (process_Sphere == true)
                            {
                                process_Sphere = false;
                                if (sky_Sphere != null)
                                {
                                    sky_Sphere.Dispose();
                                }
                            }

                            if (process_Skydome == false)
                            {
                                sky_Skydome = new EngineObject();
                                sky_Skydome.X = -1;
                                sky_Skydome.Y = -1;
                                sky_Skydome.Z = -1 - (int)skyheight;
                                sky_Skydome.PIVOT = 2;
                                sky_Skydome.scale_x = 0.1f;
                                sky_Skydome.scale_y = 0.1f;
                                sky_Skydome.scale_z = 0.1f;
                                Engine.gen.ambient = 0;
                                sky_Skydome.visible = 0;
                                sky_Skydome.after = 3000;
                                sky_Skydome.lium = 100;
                                sky_Skydome.lens_flare = 1;
                                Engine.gen.sky_color = 0;
                                Engine.gen.sky_color_function = "";
                                Engine.gen.sky_index = 0;
                                Engine.gen.sky_intensity = 0;

                                process_Skydome = true;
                            }

                            if (skyStart == true)
                            {
                                sky_Instance();
                                skyStart = false;
                            }

                        });
                        break;
                }
            }
        }
#endif

        private void removeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do you really want to delete this map?", "Delete Map", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                int i = 0;
                while (i < allMaps.Count)
                {
                    // The selected node text is compared without its extension, because allMaps
                    // stores names without ".ymp".
                    if (allMaps[i].Equals(StringHelper.separateMimeType(mapTree.SelectedNode.Text)))
                    {
                        allMaps.RemoveAt(i);
                    }
                    // i is increased even after RemoveAt, so the entry that moves into slot i is
                    // not checked.
                    i++;
                }
                if (currentMap != null)
                    if (currentMap.Equals(mapTree.SelectedNode.Text))
                    {
                        Editor_Object objectReset;
                        objectReset = new Editor_Object("Empty", "null");
                        current_Map_Object = objectReset;
                        initializedMap = false;
                        // Deleting the open map resets the editor to an empty object and queues a
                        // new blank map.
                        Scheduler.AddEventVoidThreadSafe(new EventVoid(createNewMap));
                    }
                if (currentMap == null)
                {
                    Editor_Object objectReset;
                    objectReset = new Editor_Object("Empty", "null");
                    current_Map_Object = objectReset;
                    initializedMap = false;
                    Scheduler.AddEventVoidThreadSafe(new EventVoid(createNewMap));
                }
                mapTree.SelectedNode.Remove();
                yedMainObject.YMAP_LIST = allMaps;
            }
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do you really want to delete this Map Container and all of its Map Containers and Maps?", "Delete Container", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                for (int i = 0; i < allMaps.Count; i++)
                {
                    ymap yMAP = DeserializeXmlToYMAP(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + allMaps[i] + ".ymp");
                    Editor_Object objSchema = yMAP.Editor_Object_Save;

                    // A map belongs to the selected container when its mapContainer starts with
                    // the container's path; a map in a shallower container has fewer entries.
                    if (objSchema.mapContainer.Take(mapTree.SelectedNode.Level + 1).SequenceEqual(SaveNodes(mapTree.SelectedNode)))
                    {
                        // The .wmp, .wmb, .$$m, .$$w and .ymp files of each matching map are all
                        // deleted.
                        File.Delete(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + allMaps[i] + ".wmp");
                        File.Delete(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + allMaps[i] + ".wmb");
                        File.Delete(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + allMaps[i] + ".$$m");
                        File.Delete(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + allMaps[i] + ".$$w");
                        File.Delete(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + allMaps[i] + ".ymp"); //ymap file

                        allMaps.RemoveAt(i);
                        // After a removal the scan starts over, because -1 plus the loop's i++
                        // gives 0.
                        i = -1;
                    }
                }

                mapTree.SelectedNode.Remove();
                mapTree.SelectedNode = null;

                yedMainObject.YMAP_LIST = allMaps;
                // The project file is rewritten straight away, so removing a container takes
                // effect without a save.
                SerializeYEDToXML(yedMainObject, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + justProjectTitle() + ".yed");
            }
        }

        /// <summary>
        /// Restarts the scan each time a higher id turns up and returns the largest tile id, or
        /// latestNumber if it is bigger. An empty list returns latestNumber.
        /// </summary>
        private int findLatestID(int latestNumber, Editor_Object object_)
        {
            foreach (Editor_Tile tile in object_.tileList)
            {
                if (tile.id > latestNumber)
                {
                    return findLatestID(tile.id, object_);
                }
            }

            return latestNumber;
        }

        /// <summary>
        /// The same as findLatestID, but over entity ids.
        /// </summary>
        private int findLatestIDEntity(int latestNumber, Editor_Object object_)
        {
            foreach (Editor_Entity entity in object_.entityList)
            {
                if (entity.id > latestNumber)
                {
                    return findLatestIDEntity(entity.id, object_);
                }
            }
            return latestNumber;
        }

        private void entityRotationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EntityPosition.Visible = true;
        }

        private void speedSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Editor_Speed.Show();
        }

        private void sunToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sunlight.Visible = true;
        }

        private void fogToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Fog.Visible = true;
            if (current_Map_Object != null)
            {
                // The stored fog values must lie inside the trackbar ranges, and fog_Color must be
                // a valid combo index, or the assignment throws.
                Fog.trackBar1.Value = current_Map_Object.fog_Begin;
                Fog.trackBar2.Value = current_Map_Object.fog_End;
                Fog.comboBox1.SelectedIndex = current_Map_Object.fog_Color;
            }
        }

        private void texture32x32_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (texture32x32_radioButton.Checked == true)
            {
                texture_width = 32;
                reloadTextureList();
            }
        }

        private void texture64x64_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (texture64x64_radioButton.Checked == true)
            {
                texture_width = 64;
                reloadTextureList();
            }
        }

        private void texture96x96_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (texture96x96_radioButton.Checked == true)
            {
                texture_width = 96;
                reloadTextureList();
            }
        }

        private void texture128x128_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (texture128x128_radioButton.Checked == true)
            {
                texture_width = 128;
                reloadTextureList();
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            reloadTextureList();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void skySettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Editor_Sky.Show();
        }

        private void mapTree_DragDrop(object sender, DragEventArgs e)
        {
            //Tree View Drag and Drop
            Point point = mapTree.PointToClient(new Point(e.X, e.Y));
            TreeNode dropNode = mapTree.GetNodeAt(point);
            TreeNode draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            // A drop on empty space or on the node itself does nothing.
            if (!draggedNode.Equals(dropNode) && dropNode != null)
            {
                draggedNode.Remove();
                dropNode.Nodes.Add(draggedNode);
                dropNode.Expand();
            }
        }

        private void mapTree_MouseDown(object sender, MouseEventArgs e)
        {
            tempNode = mapTree.GetNodeAt(e.X, e.Y);
            mapTree.SelectedNode = tempNode;

            if (mapTree.SelectedNode == null)
            {
                button3.Enabled = false;
                mapTree.SelectedImageIndex = 0;
            }
        }

        private void renameMapContainerToolStripMenuItem_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void renameMapContainerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void renameMapContainerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void mapTree_Click(object sender, EventArgs e)
        {
        }

        private void mapTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            tempNode = mapTree.GetNodeAt(e.X, e.Y);
        }

        private void obstacleTile_CheckedChanged(object sender, EventArgs e)
        {
            if (obstacleTile.Checked == true)
            {
                CubeTile.Checked = false;
                flatCubeTile.Checked = false;
                CylinderTile.Checked = false;
                flatCylinderTile.Checked = false;
                flatStepTile.Checked = false;
                stepTile.Checked = false;
                obstacleTile.Checked = true;
            }
        }

        private void brushTiles_Button_Click(object sender, EventArgs e)
        {
            stepTile.Enabled = true;
            flatStepTile.Enabled = true;
            obstacleTile.Enabled = true;
            brushTiles = true;
            brushTiles_Button.ForeColor = System.Drawing.SystemColors.Highlight;
            fillTiles_Button.ForeColor = System.Drawing.SystemColors.ControlText;
        }

        private void fillTiles_Button_Click(object sender, EventArgs e)
        {
            stepTile.Checked = false;
            flatStepTile.Checked = false;
            obstacleTile.Checked = false;

            stepTile.Enabled = false;
            flatStepTile.Enabled = false;
            obstacleTile.Enabled = false;
            brushTiles = false;
            fillTiles_Button.ForeColor = System.Drawing.SystemColors.Highlight;
            brushTiles_Button.ForeColor = System.Drawing.SystemColors.ControlText;
        }

#if OTHER_ENGINE_API
        private IEnumerable<ScheduleMethod> entUnlit_Scheduling()
        {
            if (flyingEntity != null)
            {
                if (ent_Unlit_CheckBox.Checked == true)
                {
                    flyingEntity.ambient = 100;
                }
                else if (ent_Unlit_CheckBox.Checked == false)
                {
                    flyingEntity.ambient = 0;
                }
            }
            // Placed entities are changed and saved only outside Place mode; in Place mode only
            // the preview entity is changed.
            if (tempEntity != null && Place_Mode_checkBox.Checked == false)
            {
                if (ent_Unlit_CheckBox.Checked == true)
                {
                    tempEntity.ambient = 100;
                    if (tempEntity_YRPGObject != null) tempEntity_YRPGObject.unlit_State = true;
                    saveEntity();
                }
                else if (ent_Unlit_CheckBox.Checked == false)
                {
                    tempEntity.ambient = 0;
                    if (tempEntity_YRPGObject != null) tempEntity_YRPGObject.unlit_State = false;
                    saveEntity();
                }
            }
            // Re-enabled here, at the end of the scheduled work.
            ent_Unlit_CheckBox.Enabled = true;
            yield return method(() =>
            {
            });
        }
#endif

        private void ent_Unlit_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Disabled until the scheduled update finishes, so a second toggle cannot queue a
            // clashing update.
            ent_Unlit_CheckBox.Enabled = false;
            Scheduler.AddEventVoidThreadSafe(new EventVoid(unlit_Update));
        }

        private void lightRange_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (lightRange_checkBox.Checked == false)
            {
                if (tempEntity_YRPGObject != null) tempEntity_YRPGObject.lightRange_Active = false;
                this.changeOwnColor_checkBox.Checked = false;
                this.changeOwnColor_checkBox.Enabled = false;
                this.lightRange_GroupBox.Enabled = false;
                // Switching off the light range resets range and color to 0 before the entity is
                // saved.
                this.entityLightrange_trackbar.Value = 0;
                this.entityLightrange_Label.Text = "0";
                this.entityLightrange_trackbar.Enabled = false;
                this.entityRedVecTrack.Value = 0;
                this.entityRedVecTrack.Enabled = false;
                this.entityRedValue.Text = "0";
                this.entityGreenVecTrack.Value = 0;
                this.entityGreenVecTrack.Enabled = false;
                this.entityGreenValue.Text = "0";
                this.entityBlueVecTrack.Value = 0;
                this.entityBlueVecTrack.Enabled = false;
                this.entityBlueValue.Text = "0";
                this.color_GroupBox.Enabled = false;
                saveTempEntity();
            }
            else
            {
                if (tempEntity_YRPGObject != null) tempEntity_YRPGObject.lightRange_Active = true;
                this.lightRange_GroupBox.Enabled = true;
                this.color_GroupBox.Enabled = true;
                this.entityLight_Groupbox.Enabled = true;
                this.entityLightrange_trackbar.Enabled = true;
                this.entityLightrange_Label.Enabled = true;
                this.entityLight_Groupbox.Enabled = true;
                this.changeOwnColor_checkBox.Checked = false;
                this.changeOwnColor_checkBox.Enabled = true;
                this.entityRedVecTrack.Enabled = true;
                this.entityGreenVecTrack.Enabled = true;
                this.entityBlueVecTrack.Enabled = true;
                saveTempEntity();
            }
        }

        private void changeOwnColor_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (selectedEntity.Text != "NONE")
            {
                if (flyingEntity != null && Place_Mode_checkBox.Checked == true)
                {
                    if (changeOwnColor_checkBox.Checked == true) flyingEntity.LIGHT = true;
                    else if (changeOwnColor_checkBox.Checked == false) flyingEntity.LIGHT = false;
                }

                if (tempEntity != null && Place_Mode_checkBox.Checked == false)
                {
                    if (changeOwnColor_checkBox.Checked == true)
                    {
                        tempEntity.LIGHT = true;
                        if (tempEntity_YRPGObject != null) tempEntity_YRPGObject.selfColor_Active = true;
                        saveEntity();
                    }
                    else if (changeOwnColor_checkBox.Checked == false)
                    {
                        tempEntity.LIGHT = false;
                        if (tempEntity_YRPGObject != null) tempEntity_YRPGObject.selfColor_Active = false;
                        saveEntity();
                    }
                }
            }
        }

        private void saveOptions()
        {
            YRPGMap_Options.entity_lift = Editor_Speed_Values.ent_Lift;
            YRPGMap_Options.entity_lift_fast = Editor_Speed_Values.ent_LiftFast;
            YRPGMap_Options.entity_move = Editor_Speed_Values.ent_Push;
            YRPGMap_Options.entity_move_fast = Editor_Speed_Values.ent_PushFast;
            YRPGMap_Options.entity_pan = Editor_Speed_Values.ent_Pan;
            YRPGMap_Options.entity_pan_fast = Editor_Speed_Values.ent_PanFast;

            YRPGMap_Options.map_lift = Editor_Speed_Values.map_Lift;
            YRPGMap_Options.map_Lift_fast = Editor_Speed_Values.map_LiftFast;
            YRPGMap_Options.map_move = Editor_Speed_Values.map_Move;
            YRPGMap_Options.map_move_fast = Editor_Speed_Values.map_MoveFast;
        }

        private void loadOptions()
        {
            Editor_Speed_Values.ent_Lift = YRPGMap_Options.entity_lift;
            Editor_Speed_Values.ent_LiftFast = YRPGMap_Options.entity_lift_fast;
            Editor_Speed_Values.ent_Push = YRPGMap_Options.entity_move;
            Editor_Speed_Values.ent_PushFast = YRPGMap_Options.entity_move_fast;
            Editor_Speed_Values.ent_Pan = YRPGMap_Options.entity_pan;
            Editor_Speed_Values.ent_PanFast = YRPGMap_Options.entity_pan_fast;

            Editor_Speed_Values.map_Lift = YRPGMap_Options.map_lift;
            Editor_Speed_Values.map_LiftFast = YRPGMap_Options.map_Lift_fast;
            Editor_Speed_Values.map_Move = YRPGMap_Options.map_move;
            Editor_Speed_Values.map_MoveFast = YRPGMap_Options.map_move_fast;
        }

        private void save_Icon_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            bool mapThere = false;
            string[] dirs = listFiles(yed_Ptr.returnPath() + "\\" + "Maps" + "\\", "*.ymp");
            foreach (string source in dirs)
            {
                mapThere = false;
                foreach (string designation in allMaps)
                {                    
                    if(designation.Equals(separateSlash(separateMimeType(source))) || ("temp_" + designation).Equals(separateSlash(separateMimeType(source)))){
                        mapThere = true;
                    }
                }
                // A .ymp file that belongs to no allMaps entry, as its map or as its temp_ copy,
                // is deleted.
                if (!mapThere)
                {
                    try{
                    File.Delete(source);
                    }catch(FileNotFoundException){}
                }                
            }
            
            for (int i = 0; i < allMaps.Count; i++)
            {
                if (File.Exists(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + allMaps[i] + ".ymp"))
                {
                    ymap yMAP = DeserializeXmlToYMAP(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + allMaps[i] + ".ymp");
                    Editor_Object objSchema = yMAP.Editor_Object_Save;

                    // A temp file whose stored designation differs from its slot name is a pending
                    // rename. The map is saved under the new name, and its temp_ file keeps the
                    // old name, so the clean-up below does not remove it.
                    if (objSchema.mapDesignation.Equals(allMaps[i]) == false)
                    {
                        SerializeYMAPToXML(yMAP, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + objSchema.mapDesignation + ".ymp");
                        allMaps[i] = objSchema.mapDesignation;
                    }
                    else
                    {
                        SerializeYMAPToXML(yMAP, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + allMaps[i] + ".ymp");
                        File.Delete(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + allMaps[i] + ".ymp");
                    }
                }

                // The open map is written over its own .ymp on every pass of the loop, after the
                // temp copies.
                if (current_Map_Object != null)
                    if (current_Map_Object.mapContainer != null)
                        if (current_Map_Object.mapDesignation.Equals("") == false && current_Map_Object.mapContainer.Equals("") == false)
                        {
                           ymap newMap = new ymap();
                           newMap.Editor_Object_Save = current_Map_Object;
                           SerializeYMAPToXML(newMap, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + current_Map_Object.mapDesignation + ".ymp");
                        }
            }

           dirs = listFiles(yed_Ptr.returnPath() + "\\" + "Maps" + "\\", "*.ymp");
           foreach (string source in dirs)
            {
                // Leftover temp_ files of current maps are removed only after they have been
                // copied over.
                if (separateSlash(source).StartsWith("temp_"))
                {
                    foreach (string designation in allMaps)
                    {
                        if (separateSlash(separateMimeType(source)).Equals("temp_" + designation))
                        {
                            File.Delete(source);
                            break;
                        }
                    }
                }
            }

            saveOptions();
            yedMainObject.Editor_Options_Save = YRPGMap_Options;
            yedMainObject.Editor_Speed_Values_Save = Editor_Speed_Values;
            yedMainObject.YMAP_LIST = allMaps;
            SerializeYEDToXML(yedMainObject, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + justProjectTitle() + ".yed");
            writeTextureScript();
            saveNow = false;
            this.Enabled = true;
        }

        private void config_Icon_Click(object sender, EventArgs e)
        {
            if (Editor_Speed.Visible) Editor_Speed.Visible = false;
            else Editor_Speed.Visible = true;
        }

        private void entityRotation_Icon_Click(object sender, EventArgs e)
        {
            if (EntityPosition.Visible) EntityPosition.Visible = false;
            else EntityPosition.Visible = true;
        }       

        private void sun_Icon_Click(object sender, EventArgs e)
        {
            if (Sunlight.Visible) Sunlight.Visible = false;
            else Sunlight.Visible = true;
        }

        private void fog_Icon_Click(object sender, EventArgs e)
        {
            if (Fog.Visible)
            {
                Fog.Visible = false;
            }
            else
            {
                Fog.Visible = true;
                if (current_Map_Object != null)
                {
                    Fog.trackBar1.Value = current_Map_Object.fog_Begin;
                    Fog.trackBar2.Value = current_Map_Object.fog_End;
                    Fog.comboBox1.SelectedIndex = current_Map_Object.fog_Color;
                    Fog.fogBeginText.Text = Fog.trackBar1.Value.ToString();
                    Fog.fogEndText.Text = Fog.trackBar2.Value.ToString();
                }
            }
        }

        private void sky_Icon_Click(object sender, EventArgs e)
        {
            this.Editor_Sky.Show();
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            prop_On = true;
            // The main form stays disabled while the properties window is open.
            this.Editor_Map_Properties = new Editor_Map_Properties(yed_Ptr, current_Map_Object, false);
            this.Editor_Map_Properties.Show();
            this.Enabled = false;
        }

#if OTHER_ENGINE_API
        private IEnumerable<ScheduleMethod> ground_Entity(IntPtr p)
        {
            if (editorState == 0)
            {
                if (allowEnvironment == true)
                {
                    if (YRPGMap_Options.flags.free_Tile_Editing == false)
                    {
                        createGroundEntityOnceAgain = true;
                    }
                    else
                    {
                        // editorState is 0 here, so only the Ctrl+Shift pair can make this true.
                        if ((ctrlDown == true && shiftDown == true) || (editorState == 2 || editorState == 6))
                        {
                            Scheduler.AddEventVoidThreadSafe(new EventVoid(createGroundEntity));
                        }
                    }
                }
            }
            if (editorState == 1)
            {
                if (YRPGMap_Options.flags.free_Tile_Editing == false)
                {
                    Scheduler.AddEventVoidThreadSafe(new EventVoid(removeAffectedObjects));
                }
                else
                {
                    if ((ctrlDown == true && shiftDown == true) || (editorState == 2 || editorState == 6))
                    {
                        Scheduler.AddEventVoidThreadSafe(new EventVoid(createGroundEntity));
                    }
                }
            }
            // Resizing in editorState 2 uses resizeTiles, or resizeCreatedTiles when free tile
            // editing is on.
            if (editorState == 2 && YRPGMap_Options.flags.free_Tile_Editing == false)
            {
                Scheduler.AddEventVoidThreadSafe(new EventVoid(resizeTiles));
            }
            else if (editorState == 2)
            {
                Scheduler.AddEventVoidThreadSafe(new EventVoid(resizeCreatedTiles));
            }
            if (editorState == 3)
            {
                if (YRPGMap_Options.flags.free_Tile_Editing == false)
                {
                    Scheduler.AddEventVoidThreadSafe(new EventVoid(removeAffectedObjects));
                }
                else
                {
                    if ((ctrlDown == true && shiftDown == true) || (editorState == 2 || editorState == 6))
                    {
                        Scheduler.AddEventVoidThreadSafe(new EventVoid(createGroundEntity));
                    }
                }
            }
            yield return method(() =>
            {
            });
        }

        public IEnumerable<ScheduleMethod> removeAffectedObjects()
        {
            yield return method(() =>
            {
                int i = 0;
                first = null;
                second = null;

                bool firstSequenceArea = false;
                bool secondSequenceArea = false;
                removeTileIndex.Clear();
                while (i < algorithm.Count)
                {
                    // The first node lies within half the collision box of the previous point;
                    // finding it ends the scan by pushing i past Count.
                    if (last.DistanceBetween(algorithm[i]) < (collisionBoxWidth / 2))
                    {
                        first = algorithm[i];
                        first.entity.LIGHT = true;
                        firstSequenceArea = true;
                        final.Clear();
                        // Setting i to Count + 1 ends the while loop, because i++ runs before the
                        // check.
                        i = algorithm.Count + 1;
                    }
                    else if (i == algorithm.Count - 1)
                    {
                        if (last.DistanceBetween(algorithm[i]) >= (collisionBoxWidth / 2))
                        {
                            first = null;
                            final.Clear();
                            algorithm.Clear();
                            algorithm.TrimExcess();
                        }
                    }
                    i++;
                }

                i = 0;

                while (i < algorithm.Count)
                {
                    if (newD.DistanceBetween(algorithm[i]) < (collisionBoxWidth / 2))
                    {
                        second = algorithm[i];
                        secondSequenceArea = true;
                        second.entity.LIGHT = true;
                        i = algorithm.Count + 1;
                    }
                    else if (i == algorithm.Count - 1)
                    {
                        if (newD.DistanceBetween(algorithm[i]) >= (marker.collisionBoxWidth / 2))
                        {
                            second = null;
                            final.Clear();
                            algorithm.Clear();
                            algorithm.TrimExcess();
                        }
                    }
                    i++;
                }
                // This repeats while both ends were found and narrows the list between the first
                // and second nodes. A scan that finds no match sets first or second to null,
                // clears its flag and breaks, which ends the repetition.
                while (true)
                {
                    if (firstSequenceArea && secondSequenceArea)
                    {
                        algorithm = Algorithm.removeEntitiesBetweenNodes(algorithm, first, second);
                        i = 0;
                        while (i < algorithm.Count)
                        {
                            if (last.DistanceBetween(algorithm[i]) < (collisionBoxWidth / 2))
                            {
                                first = algorithm[i];
                                first.entity.LIGHT = true;
                                firstSequenceArea = true;
                                algorithm = Algorithm.removeEntitiesBetweenNodes(algorithm, first, second);

                                i = 0;
                            }
                            else if (i == algorithm.Count - 1)
                            {
                                if (last.DistanceBetween(algorithm[i]) >= (collisionBoxWidth / 2))
                                {
                                    first = null;
                                    firstSequenceArea = false;
                                    algorithm = Algorithm.removeEntitiesBetweenNodes(algorithm, first, second);
                                    i = 0;
                                    break;
                                }
                            }
                            i++;
                        }

                        i = 0;

                        while (i < algorithm.Count)
                        {
                            if (newD.DistanceBetween(algorithm[i]) < (collisionBoxWidth / 2))
                            {
                                second = algorithm[i];
                                second.entity.LIGHT = true;
                                algorithm = Algorithm.removeEntitiesBetweenNodes(algorithm, first, second);
                                i = 0;
                            }
                            else if (i == algorithm.Count - 1)
                            {
                                if (newD.DistanceBetween(algorithm[i]) >= (collisionBoxWidth / 2))
                                {
                                    second = null;
                                    secondSequenceArea = false;
                                    algorithm = Algorithm.removeEntitiesBetweenNodes(algorithm, first, second);
                                    i = 0;
                                    break;
                                }
                            }
                            i++;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                // Tiles are matched to final only by whole x and y, so every tile at a removed
                // grid cell goes, whatever its height.
                foreach (Editor_Tile tile in current_Map_Object.tileList)
                {
                    for (int index = 0; index < final.Count; index++)
                    {
                        if (tile.position.x == (int)final[index].X)
                        {
                            if (tile.position.y == (int)final[index].Y)
                            {
                                removeTileIndex.Add(tile.id);
                            }
                        }
                    }
                }
                for (int x = 0; x < removeTileIndex.Count; x++)
                {
                    for (int y = 0; y < current_Map_Object.tileList.Count; y++)
                    {
                        if (current_Map_Object.tileList[y].id.Equals(removeTileIndex[x]))
                        {
                            // RemoveAt does not step y back, so the entry that moves into slot y
                            // is skipped for this id.
                            current_Map_Object.tileList.RemoveAt(y);
                        }
                    }
                }
                // Edits are written to the temp_ file, never to the main .ymp; saving copies temp
                // files over later.
                if (current_Map_Object != null)
                    SerializeYMAPToXML(currentMap_Schema, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + currentMapName + ".ymp");
            });
            // Queued after the yielded step, so tile creation runs only once removal has finished,
            // every time this method is scheduled.
            Scheduler.AddEventVoidThreadSafe(new EventVoid(createGroundEntity));
        }

        public IEnumerable<ScheduleMethod> createGroundCustomSized()
        {
            yield return method(() =>
            {
                int d = 0;
                int bottomCount = bottomRight.Count;

                while (d < bottomCount)
                {
                    try
                    {
                        Editor_Tile tile = new Editor_Tile();
                        Editor_Platform tilePlatform = new Editor_Platform();
                        // Ids rise from latestID, so latestID must already hold the highest id in
                        // the map before this runs.
                        tile.id = latestID + 1;
                        latestID = tile.id;



                        tile.position.x = (int)gridLight.tempGround.X;
                        tile.position.y = (int)gridLight.tempGround.Y;
                        tile.position.z = (int)gridLight.tempGround.Z;

                        tilePlatform.platformTexture = new Editor_Texture(Engine.file_basename(textureExplorer.SelectedNode.Text),
                            "$" + "\\" + Engine.file_trimpath(Engine.file_path(textureExplorer.SelectedNode.Text)),
                            Engine.file_path(textureExplorer.SelectedNode.Text));

                        if (CubeTile.Checked)
                        {
                            tilePlatform.platformType = 1;
                            tile.neighbourHoodToBeChanged = false;
                        }
                        else if (flatCubeTile.Checked)
                        {
                            tilePlatform.platformType = 2;
                            tile.neighbourHoodToBeChanged = true;
                        }
                        else if (CylinderTile.Checked)
                        {
                            tilePlatform.platformType = 3;
                            tile.neighbourHoodToBeChanged = false;
                        }
                        else if (flatCylinderTile.Checked)
                        {
                            tilePlatform.platformType = 4;
                            tile.neighbourHoodToBeChanged = true;
                        }
                        else if (stepTile.Checked)
                        {
                            tilePlatform.platformType = 5;
                            tile.neighbourHoodToBeChanged = false;
                        }
                        else if (flatStepTile.Checked)
                        {
                            tilePlatform.platformType = 6;
                            tile.neighbourHoodToBeChanged = true;
                        }
                        else if (obstacleTile.Checked)
                        {
                            tilePlatform.platformType = 7;
                            tile.neighbourHoodToBeChanged = false;
                        }

                        tile.defaultHeight = tilePlatform.platformType;
                        tile.uHeight = YRPGMap_Options.environment.tile_u_height;

                        // The schema entry is indexed by the platform type (1 to 7); when no
                        // tile-type box is checked the type stays at its default.
                        tilePlatform.transparentEntity = yRPGObject_Native.tileEntity_SchemaList[tile.defaultHeight];

                        tilePlatform.transparentEntity.position = tile.position;
                        if (tile.neighbourHoodToBeChanged)
                        {
                            // Flat tile types are lowered by half the gap between twice the unit
                            // height and the schema height. Example: uHeight 32, height 16 gives z
                            // - (64 - 16) / 2 = z - 24.
                            tile.position.z = tile.position.z - ((tile.uHeight * 2) - tilePlatform.transparentEntity.height) / 2;
                        }

                        tilePlatform.transparentEntity.position = tile.position;
                        tile.sizeMultiplierTop = topRight;
                        tile.sizeMultiplierMiddle = middleRight;
                        // Each new tile takes the bottom multiplier at index d, while top and
                        // middle are shared by every tile in this batch.
                        tile.sizeMultiplierBottom = bottomRight[d];
                        // The bottom multiplier is appended back onto the list being iterated;
                        // the loop runs only over the entries it had when it began.
                        bottomRight.Add(tile.sizeMultiplierBottom);

                        if (Editor_Input.sizes.SelectedIndex == 0)
                        {
                            tilePlatform.transparentEntity.width = 64;
                            tilePlatform.transparentEntity.depth = 64;
                            tilePlatform.transparentEntity.rotationalosity = 1;
                            tilePlatform.transparentEntity.rotation_x = 0;
                            tilePlatform.transparentEntity.rotation_y = 0;
                            tilePlatform.transparentEntity.scale_x = 1;
                            tilePlatform.transparentEntity.scale_y = 1;
                            tilePlatform.transparentEntity.scale_z = 1;
                            tilePlatform.transparentEntity.model_filename = null;
                            tilePlatform.transparentEntity.model_path = null;
                            tilePlatform.transparentEntity.oscillosity = 0;
                            tilePlatform.transparentEntity.scroll_u = 0;
                            tilePlatform.transparentEntity.scroll_v = 0;
                            tilePlatform.transparentEntity.ambient = 0;
                            tilePlatform.transparentEntity.translucent = 0;
                            tilePlatform.transparentEntity.billboard = 0;
                            tilePlatform.transparentEntity.passable = 1;
                            tilePlatform.transparentEntity.occluder = 0;
                            tilePlatform.transparentEntity.pair_id = 0;
                            tilePlatform.transparentEntity.texture_id = 0;
                            tilePlatform.transparentEntity.script = null;
                            tilePlatform.transparentEntity.brightness = 0f;
                            tilePlatform.transparentEntity.contrast = 0f;
                            tilePlatform.transparentEntity.saturation = 0f;
                            tilePlatform.transparentEntity.alpha = 0;
                            tilePlatform.transparentEntity.damping = 0;
                            tilePlatform.transparentEntity.pMask = 0;
                            tilePlatform.transparentEntity.muzzle_x = 0;
                            tilePlatform.transparentEntity.muzzle_y = 0;
                            tilePlatform.transparentEntity.muzzle_z = 0;
                        }
                        else if (Editor_Input.sizes.SelectedIndex == 1)
                        {
                            tilePlatform.transparentEntity.width = 32;
                            tilePlatform.transparentEntity.depth = 32;
                            tilePlatform.transparentEntity.scale_x = 0.5f;
                            tilePlatform.transparentEntity.scale_y = 0.5f;
                            tilePlatform.transparentEntity.scale_z = 0.5f;
                            tilePlatform.transparentEntity.rotationalosity = 1;
                            tilePlatform.transparentEntity.rotation_x = 0;
                            tilePlatform.transparentEntity.rotation_y = 0;
                            tilePlatform.transparentEntity.model_filename = null;
                            tilePlatform.transparentEntity.model_path = null;
                            tilePlatform.transparentEntity.oscillosity = 0;
                            tilePlatform.transparentEntity.scroll_u = 0;
                            tilePlatform.transparentEntity.scroll_v = 0;
                            tilePlatform.transparentEntity.ambient = 0;
                            tilePlatform.transparentEntity.translucent = 0;
                            tilePlatform.transparentEntity.billboard = 0;
                            tilePlatform.transparentEntity.passable = 1;
                            tilePlatform.transparentEntity.occluder = 0;
                            tilePlatform.transparentEntity.pair_id = 0;
                            tilePlatform.transparentEntity.texture_id = 0;
                            tilePlatform.transparentEntity.script = null;
                            tilePlatform.transparentEntity.brightness = 0f;
                            tilePlatform.transparentEntity.contrast = 0f;
                            tilePlatform.transparentEntity.saturation = 0f;
                            tilePlatform.transparentEntity.alpha = 0;
                            tilePlatform.transparentEntity.damping = 0;
                            tilePlatform.transparentEntity.pMask = 0;
                            tilePlatform.transparentEntity.muzzle_x = 0;
                            tilePlatform.transparentEntity.muzzle_y = 0;
                            tilePlatform.transparentEntity.muzzle_z = 0;
                        }

                        // Platform 0 is the tile body; platforms 1 and 2 below are both type 5,
                        // and later code reaches them by index 0, 1 and 2.
                        tilePlatform.platformEntity = yRPGObject_Native.placeTileEntityPlatform(tilePlatform, tile.uHeight);
                        tile.platformList.Add(tilePlatform);


                        tilePlatform = new Editor_Platform();
                        tilePlatform.platformTexture = new Editor_Texture(Engine.file_basename(textureExplorer.SelectedNode.Text),
                            "$" + "\\" + Engine.file_trimpath(Engine.file_path(textureExplorer.SelectedNode.Text)),
                            Engine.file_path(textureExplorer.SelectedNode.Text));
                        tilePlatform.platformType = 5;
                        tilePlatform.transparentEntity = yRPGObject_Native.tileEntity_SchemaList[tilePlatform.platformType];
                        tilePlatform.transparentEntity.position.x = tile.position.x;
                        tilePlatform.transparentEntity.position.y = tile.position.y;
                        tilePlatform.transparentEntity.position.z = tile.position.z;

                        if (Editor_Input.sizes.SelectedIndex == 0)
                        {
                            tilePlatform.transparentEntity.width = 64;
                            tilePlatform.transparentEntity.depth = 64;
                            tilePlatform.transparentEntity.scale_x = 1 * (float)(48) / 48;
                            tilePlatform.transparentEntity.scale_y = 1 * (float)(48) / 48;
                            tilePlatform.transparentEntity.scale_z = 1;
                            tilePlatform.transparentEntity.rotationalosity = 1;
                            tilePlatform.transparentEntity.rotation_x = 0;
                            tilePlatform.transparentEntity.rotation_y = 0;
                            tilePlatform.transparentEntity.model_filename = null;
                            tilePlatform.transparentEntity.model_path = null;
                            tilePlatform.transparentEntity.oscillosity = 0;
                            tilePlatform.transparentEntity.scroll_u = 0;
                            tilePlatform.transparentEntity.scroll_v = 0;
                            tilePlatform.transparentEntity.ambient = 0;
                            tilePlatform.transparentEntity.translucent = 0;
                            tilePlatform.transparentEntity.billboard = 0;
                            tilePlatform.transparentEntity.passable = 1;
                            tilePlatform.transparentEntity.occluder = 0;
                            tilePlatform.transparentEntity.pair_id = 0;
                            tilePlatform.transparentEntity.texture_id = 0;
                            tilePlatform.transparentEntity.script = null;
                            tilePlatform.transparentEntity.brightness = 0f;
                            tilePlatform.transparentEntity.contrast = 0f;
                            tilePlatform.transparentEntity.saturation = 0f;
                            tilePlatform.transparentEntity.alpha = 0;
                            tilePlatform.transparentEntity.damping = 0;
                            tilePlatform.transparentEntity.pMask = 0;
                            tilePlatform.transparentEntity.muzzle_x = 0;
                            tilePlatform.transparentEntity.muzzle_y = 0;
                            tilePlatform.transparentEntity.muzzle_z = 0;
                        }
                        else if (Editor_Input.sizes.SelectedIndex == 1)
                        {
                            tilePlatform.transparentEntity.width = 32;
                            tilePlatform.transparentEntity.depth = 32;
                            tilePlatform.transparentEntity.scale_x = 1f * 0.5f * ((float)(48) / 48);
                            tilePlatform.transparentEntity.scale_y = 1f * 0.5f * ((float)(48) / 48);
                            tilePlatform.transparentEntity.scale_z = 1f * 0.5f;
                            tilePlatform.transparentEntity.rotationalosity = 1;
                            tilePlatform.transparentEntity.rotation_x = 0;
                            tilePlatform.transparentEntity.rotation_y = 0;
                            tilePlatform.transparentEntity.model_filename = null;
                            tilePlatform.transparentEntity.model_path = null;
                            tilePlatform.transparentEntity.oscillosity = 0;
                            tilePlatform.transparentEntity.scroll_u = 0;
                            tilePlatform.transparentEntity.scroll_v = 0;
                            tilePlatform.transparentEntity.ambient = 0;
                            tilePlatform.transparentEntity.translucent = 0;
                            tilePlatform.transparentEntity.billboard = 0;
                            tilePlatform.transparentEntity.passable = 1;
                            tilePlatform.transparentEntity.occluder = 0;
                            tilePlatform.transparentEntity.pair_id = 0;
                            tilePlatform.transparentEntity.texture_id = 0;
                            tilePlatform.transparentEntity.script = null;
                            tilePlatform.transparentEntity.brightness = 0f;
                            tilePlatform.transparentEntity.contrast = 0f;
                            tilePlatform.transparentEntity.saturation = 0f;
                            tilePlatform.transparentEntity.alpha = 0;
                            tilePlatform.transparentEntity.damping = 0;
                            tilePlatform.transparentEntity.pMask = 0;
                            tilePlatform.transparentEntity.muzzle_x = 0;
                            tilePlatform.transparentEntity.muzzle_y = 0;
                            tilePlatform.transparentEntity.muzzle_z = 0;
                        }
                        tilePlatform.platformEntity = yRPGObject_Native.placeTileEntityPlatform(tilePlatform, tile.uHeight);
                        tile.platformList.Add(tilePlatform);


                        tilePlatform = new Editor_Platform();
                        tilePlatform.platformTexture = new Editor_Texture(Engine.file_basename(textureExplorer.SelectedNode.Text),
                            "$" + "\\" + Engine.file_trimpath(Engine.file_path(textureExplorer.SelectedNode.Text)),
                            Engine.file_path(textureExplorer.SelectedNode.Text));
                        tilePlatform.platformType = 5;
                        tilePlatform.transparentEntity = yRPGObject_Native.tileEntity_SchemaList[tilePlatform.platformType];
                        tilePlatform.transparentEntity.position.x = tile.position.x;
                        tilePlatform.transparentEntity.position.y = tile.position.y;
                        tilePlatform.transparentEntity.position.z = tile.position.z;

                        if (Editor_Input.sizes.SelectedIndex == 0)
                        {
                            tilePlatform.transparentEntity.width = 64;
                            tilePlatform.transparentEntity.depth = 64;
                            tilePlatform.transparentEntity.scale_x = 1 * ((float)(48) / 48);
                            tilePlatform.transparentEntity.scale_y = 1 * ((float)(48) / 48);
                            // Index 0 flattens this platform to 1/48 of its height; index 1 uses
                            // 0.5 instead.
                            tilePlatform.transparentEntity.scale_z = 1 * ((float)(1) / 48);
                            tilePlatform.transparentEntity.rotationalosity = 1;
                            tilePlatform.transparentEntity.rotation_x = 0;
                            tilePlatform.transparentEntity.rotation_y = 0;
                            tilePlatform.transparentEntity.model_filename = null;
                            tilePlatform.transparentEntity.model_path = null;
                            tilePlatform.transparentEntity.oscillosity = 0;
                            tilePlatform.transparentEntity.scroll_u = 0;
                            tilePlatform.transparentEntity.scroll_v = 0;
                            tilePlatform.transparentEntity.ambient = 0;
                            tilePlatform.transparentEntity.translucent = 0;
                            tilePlatform.transparentEntity.billboard = 0;
                            tilePlatform.transparentEntity.passable = 1;
                            tilePlatform.transparentEntity.occluder = 0;
                            tilePlatform.transparentEntity.pair_id = 0;
                            tilePlatform.transparentEntity.texture_id = 0;
                            tilePlatform.transparentEntity.script = null;
                            tilePlatform.transparentEntity.brightness = 0f;
                            tilePlatform.transparentEntity.contrast = 0f;
                            tilePlatform.transparentEntity.saturation = 0f;
                            tilePlatform.transparentEntity.alpha = 0;
                            tilePlatform.transparentEntity.damping = 0;
                            tilePlatform.transparentEntity.pMask = 0;
                            tilePlatform.transparentEntity.muzzle_x = 0;
                            tilePlatform.transparentEntity.muzzle_y = 0;
                            tilePlatform.transparentEntity.muzzle_z = 0;
                        }
                        else if (Editor_Input.sizes.SelectedIndex == 1)
                        {
                            tilePlatform.transparentEntity.width = 32;
                            tilePlatform.transparentEntity.depth = 32;
                            tilePlatform.transparentEntity.scale_x = 0.5f * ((float)(48) / 48);
                            tilePlatform.transparentEntity.scale_y = 0.5f * ((float)(48) / 48);
                            tilePlatform.transparentEntity.scale_z = 0.5f;
                            tilePlatform.transparentEntity.rotationalosity = 1;
                            tilePlatform.transparentEntity.rotation_x = 0;
                            tilePlatform.transparentEntity.rotation_y = 0;
                            tilePlatform.transparentEntity.model_filename = null;
                            tilePlatform.transparentEntity.model_path = null;
                            tilePlatform.transparentEntity.oscillosity = 0;
                            tilePlatform.transparentEntity.scroll_u = 0;
                            tilePlatform.transparentEntity.scroll_v = 0;
                            tilePlatform.transparentEntity.ambient = 0;
                            tilePlatform.transparentEntity.translucent = 0;
                            tilePlatform.transparentEntity.billboard = 0;
                            tilePlatform.transparentEntity.passable = 1;
                            tilePlatform.transparentEntity.occluder = 0;
                            tilePlatform.transparentEntity.pair_id = 0;
                            tilePlatform.transparentEntity.texture_id = 0;
                            tilePlatform.transparentEntity.script = null;
                            tilePlatform.transparentEntity.brightness = 0f;
                            tilePlatform.transparentEntity.contrast = 0f;
                            tilePlatform.transparentEntity.saturation = 0f;
                            tilePlatform.transparentEntity.alpha = 0;
                            tilePlatform.transparentEntity.damping = 0;
                            tilePlatform.transparentEntity.pMask = 0;
                            tilePlatform.transparentEntity.muzzle_x = 0;
                            tilePlatform.transparentEntity.muzzle_y = 0;
                            tilePlatform.transparentEntity.muzzle_z = 0;
                        }
                        tilePlatform.platformEntity = yRPGObject_Native.placeTileEntityPlatform(tilePlatform, tile.uHeight);
                        tile.platformList.Add(tilePlatform);

                        current_Map_Object.tileList.Add(tile);
                        d++;

                    }
                    catch (Exception e) { this.Show(); e.ToString(); }
                }

                if (current_Map_Object != null)
                    SerializeYMAPToXML(currentMap_Schema, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + currentMapName + ".ymp");
            });
            // Runs only after the custom-sized tiles are built, so the ground entity is recreated
            // from the updated tile list.
            Scheduler.AddEventVoidThreadSafe(new EventVoid(createGroundEntity));
        }

        public IEnumerable<ScheduleMethod> changeGroundCustomSized()
        {
            yield return method(() =>
            {
                // skills[25] of the ground entity holds the tile type that was picked, and it
                // becomes the new default height.
                choice = Convert.ToDouble(gridLight.groundEntity.skills[25]);
                if (selectedEntity.Text.Equals("BRUSH"))
                {
                    int i = 0;
                    grounds.Clear();
                    marker = gridLight.groundEntity;
                    while (i < marker.distances.Count)
                    {
                        if (marker.distances[i] <= Editor_Input.brushSize)
                        {
                            Editor_Entity ground = marker.nodes[i].entity;
                            // Only entities whose skills[31] is 128 count as ground tiles and get
                            // rescaled.
                            if (ground.skills[31] == 128)
                            {
                                grounds.Add(ground);
                            }
                        }
                        i++;
                    }
                    if (Editor_Input.sizes.SelectedIndex == 0)
                    {
                        i = 0;
                        while (i < grounds.Count)
                        {
                            Vec3 position = new Vec3();
                            position.x = (int)grounds[i].position.x;
                            position.y = (int)grounds[i].position.y;
                            position.z = (int)grounds[i].position.z;
                            Editor_Tile tile = new Editor_Tile();
                            foreach (Editor_Tile yRPGTile in current_Map_Object.tileList)
                            {
                                if (yRPGTile.position.Equals(position))
                                {
                                    tile = yRPGTile;
                                    break;
                                }
                            }
                            try
                            {
                                int a = (int)Algorithm.distance((double)position.x, (double)position.y, (double)marker.X, (double)marker.Y);
                                // Integer arithmetic: interval is the whole number of brush sizes
                                // in the distance, and intervalUnit is the remainder. Example: a =
                                // 75, brushSize 50 gives 1 + 25 = 26.
                                double interval = (a * 1) / Editor_Input.brushSize;
                                double intervalUnit = a % Editor_Input.brushSize;
                                double intervalWithUnit = interval + intervalUnit;
                                // The scale falls as distance grows. Example: 26 with
                                // brushSizeMultiplier 5 gives 1 / (26 + 10 - 5) = 1/31.
                                double multiplier = 1 / (intervalWithUnit + 10 - Editor_Input.brushSizeMultiplier);
                                // Depends on a tile having exactly three platforms; a position
                                // with no matching tile leaves an empty Editor_Tile, and its
                                // indexing throws into the catch.
                                Editor_TilePlatform platform = tile.platformList[0];
                                platform.transparentEntity.scale_x = 1f * multiplier;
                                platform.transparentEntity.scale_y = 1f * multiplier;

                                tile.platformList[0] = platform;

                                platform = tile.platformList[1];
                                platform.transparentEntity.scale_x = 1f * 0.5f * multiplier;
                                platform.transparentEntity.scale_y = 1f * 0.5f * multiplier;

                                tile.platformList[1] = platform;

                                platform = tile.platformList[2];
                                platform.transparentEntity.scale_x = 1f * multiplier;
                                platform.transparentEntity.scale_y = 1f * multiplier;

                                tile.platformList[2] = platform;

                            }
                            catch (Exception e) { this.Show(); e.ToString(); }
                            i++;
                        }
                    }
                    else if (Editor_Input.sizes.SelectedIndex == 1)
                    {
                        i = 0;
                        while (i < grounds.Count)
                        {
                            Vec3 position = new Vec3();
                            position.x = (int)grounds[i].position.x;
                            position.y = (int)grounds[i].position.y;
                            position.z = (int)grounds[i].position.z;
                            Editor_Tile tile = new Editor_Tile();
                            foreach (Editor_Tile yRPGTile in current_Map_Object.tileList)
                            {
                                if (yRPGTile.position.Equals(position))
                                {
                                    tile = yRPGTile;
                                    break;
                                }
                            }
                            try
                            {
                                int a = (int)Algorithm.distance((double)position.x, (double)position.y, (double)marker.X, (double)marker.Y);
                                double interval = (a * 1) / Editor_Input.brushSize;
                                double intervalUnit = a % Editor_Input.brushSize;
                                double intervalWithUnit = interval + intervalUnit;
                                double multiplier = 1 / (intervalWithUnit + 10 - Editor_Input.brushSizeMultiplier);
                                Editor_TilePlatform platform = tile.platformList[0];
                                platform.transparentEntity.scale_x = 0.5f * 1f * multiplier;
                                platform.transparentEntity.scale_y = 0.5f * 1f * multiplier;

                                tile.platformList[0] = platform;

                                platform = tile.platformList[1];
                                platform.transparentEntity.scale_x = 0.25f * 1f * multiplier;
                                platform.transparentEntity.scale_y = 0.25f * 1f * multiplier;
                                platform.transparentEntity.scale_z = 0.5f;

                                tile.platformList[1] = platform;

                                platform = tile.platformList[2];
                                platform.transparentEntity.scale_x = 0.5f * 1f * multiplier;
                                platform.transparentEntity.scale_y = 0.5f * 1f * multiplier;

                                tile.platformList[2] = platform;

                            }
                            catch (Exception e) { this.Show(); e.ToString(); }
                            i++;
                        }
                    }
                    if (current_Map_Object != null)
                        SerializeYMAPToXML(currentMap_Schema, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + currentMapName + ".ymp");
                    grounds.Clear();
                }
                else
                {
                    int i = 0;
                    grounds.Clear();
                    ground = gridLight.groundEntity;
                    if (ground.skills[31] == 128)
                    {
                        grounds.Add(ground);
                    }
                    if (Editor_Input.sizes.SelectedIndex == 0)
                    {
                        i = 0;
                        while (i < grounds.Count)
                        {
                            Vec3 position = new Vec3();
                            position.x = (int)grounds[i].position.x;
                            position.y = (int)grounds[i].position.y;
                            position.z = (int)grounds[i].position.z;
                            Editor_Tile tile = new Editor_Tile();
                            foreach (Editor_Tile yRPGTile in current_Map_Object.tileList)
                            {
                                if (yRPGTile.position.Equals(position))
                                {
                                    tile = yRPGTile;
                                    break;
                                }
                            }
                            try
                            {
                                // The single-tile path scales by the chosen own tile size instead
                                // of the distance from the marker.
                                double interval = (Editor_Input.ownTileSize * 1) / Editor_Input.brushSize;
                                double multiplier = 1 / (interval + (10 - Editor_Input.brushSizeMultiplier));

                                Editor_TilePlatform platform = tile.platformList[0];
                                platform.transparentEntity.scale_x = 1f * multiplier;
                                platform.transparentEntity.scale_y = 1f * multiplier;

                                tile.platformList[0] = platform;

                                platform = tile.platformList[1];
                                platform.transparentEntity.scale_x = 1f * 0.5f * multiplier;
                                platform.transparentEntity.scale_y = 1f * 0.5f * multiplier;

                                tile.platformList[1] = platform;

                                platform = tile.platformList[2];
                                platform.transparentEntity.scale_x = 1f * multiplier;
                                platform.transparentEntity.scale_y = 1f * multiplier;

                                tile.platformList[2] = platform;

                            }
                            catch (Exception e) { this.Show(); e.ToString(); }
                            i++;
                        }
                    }
                    else if (Editor_Input.sizes.SelectedIndex == 1)
                    {
                        i = 0;
                        while (i < grounds.Count)
                        {
                            Vec3 position = new Vec3();
                            position.x = (int)grounds[i].position.x;
                            position.y = (int)grounds[i].position.y;
                            position.z = (int)grounds[i].position.z;
                            Editor_Tile tile = new Editor_Tile();
                            foreach (Editor_Tile yRPGTile in current_Map_Object.tileList)
                            {
                                if (yRPGTile.position.Equals(position))
                                {
                                    tile = yRPGTile;
                                    break;
                                }
                            }
                            try
                            {
                                double interval = (Editor_Input.ownTileSize * 1) / Editor_Input.brushSize;
                                double multiplier = 1 / (interval + (10 - Editor_Input.brushSizeMultiplier));

                                Editor_TilePlatform platform = tile.platformList[0];
                                platform.transparentEntity.scale_x = 0.5f * 1f * multiplier;
                                platform.transparentEntity.scale_y = 0.5f * 1f * multiplier;

                                tile.platformList[0] = platform;

                                platform = tile.platformList[1];
                                platform.transparentEntity.scale_x = 0.25f * multiplier;
                                platform.transparentEntity.scale_y = 0.25f * multiplier;
                                platform.transparentEntity.scale_z = 0.5f;
                                tile.platformList[1] = platform;

                                platform = tile.platformList[2];
                                platform.transparentEntity.scale_x = 0.5f * 1f * multiplier;
                                platform.transparentEntity.scale_y = 0.5f * 1f * multiplier;

                                tile.platformList[2] = platform;

                            }
                            catch (Exception e) { this.Show(); e.ToString(); }
                            i++;
                        }
                    }
                    if (current_Map_Object != null)
                        SerializeYMAPToXML(currentMap_Schema, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + currentMapName + ".ymp");
                    grounds.Clear();
                }
            });
            // Ground entity recreation is queued after the rescale, whichever branch (brush or
            // single tile) ran.
            Scheduler.AddEventVoidThreadSafe(new EventVoid(createGroundEntity));
        }

        public IEnumerable<ScheduleMethod> changeGround()
        {
            yield return method(() =>
            {
                choice = Convert.ToDouble(gridLight.groundEntity.skills[25]);
                if (selectedEntity.Text.Equals("BRUSH"))
                {
                    int i = 0;
                    grounds.Clear();
                    marker = gridLight.groundEntity;
                    while (i < marker.distances.Count)
                    {
                        if (marker.distances[i] <= Editor_Input.brushSize)
                        {
                            Editor_Entity ground = marker.nodes[i].entity;
                            // Tiles whose skills[25] is 4 are left out of brush height changes.
                            if (ground.skills[25] != 4)
                            {
                                if (ground.skills[31] == 128)
                                {
                                    grounds.Add(ground);
                                }
                            }
                        }
                        i++;
                    }
                    i = 0;
                    while (i < grounds.Count)
                    {
                        Vec3 position = new Vec3();
                        position.x = (int)grounds[i].position.x;
                        position.y = (int)grounds[i].position.y;
                        position.z = (int)grounds[i].position.z;
                        foreach (Editor_Tile tile in current_Map_Object.tileList)
                        {
                            if (tile.position.Equals(position))
                            {
                                tile.defaultHeight = (int)choice;
                                tile.platformList[2].platformEntity.height =
                                    yRPGObject_Native.tileEntity_SchemaList[tile.defaultHeight].height;
                                // Types below 5 take their model from the new height's schema,
                                // while step types (5 and up) keep the model of their own type.
                                if (tile.platformList[2].platformType < 5)
                                    tile.platformList[2].platformEntity.model_path =
                                        yRPGObject_Native.tileEntity_SchemaList[tile.defaultHeight].model_path;
                                if (tile.platformList[2].platformType >= 5)
                                    tile.platformList[2].platformEntity.model_path =
                                        yRPGObject_Native.tileEntity_SchemaList[tile.platformList[2].platformType].model_path;
                                // The platform entity is replaced with the one returned for the
                                // changed platform; the height and path set just above are read
                                // from it by that call.
                                tile.platformList[2].platformEntity =
                                    yRPGObject_Native.changeTileEntityPlatform(tile.platformList[2],
                                    tile.uHeight);
                                break;
                            }
                        }
                        i++;
                    }
                    if (current_Map_Object != null)
                        SerializeYMAPToXML(currentMap_Schema, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + currentMapName + ".ymp");
                    grounds.Clear();
                }
                else
                {
                    int i = 0;
                    grounds.Clear();
                    ground = gridLight.groundEntity;
                    if (ground.skills[31] == 128)
                    {
                        grounds.Add(ground);
                    }
                    i = 0;
                    while (i < grounds.Count)
                    {
                        Vec3 position = new Vec3();
                        position.x = (int)grounds[i].position.x;
                        position.y = (int)grounds[i].position.y;
                        position.z = (int)grounds[i].position.z;
                        foreach (Editor_Tile tile in current_Map_Object.tileList)
                        {
                            if (tile.position.Equals(position))
                            {
                                tile.defaultHeight = (int)choice;
                                tile.platformList[2].platformEntity.height =
                                    yRPGObject_Native.tileEntity_SchemaList[tile.defaultHeight].height;
                                if (tile.platformList[2].platformType < 5)
                                    tile.platformList[2].platformEntity.model_path =
                                        yRPGObject_Native.tileEntity_SchemaList[tile.defaultHeight].model_path;
                                if (tile.platformList[2].platformType >= 5)
                                    tile.platformList[2].platformEntity.model_path =
                                        yRPGObject_Native.tileEntity_SchemaList[tile.platformList[2].platformType].model_path;
                                tile.platformList[2].platformEntity =
                                    yRPGObject_Native.changeTileEntityPlatform(tile.platformList[2],
                                    tile.uHeight);
                                break;
                            }
                        }
                        i++;
                    }
                    if (current_Map_Object != null)
                        SerializeYMAPToXML(currentMap_Schema, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + currentMapName + ".ymp");
                    grounds.Clear();
                }
            });
            // Ground entity recreation is queued after the height change, whichever branch (brush
            // or single tile) ran.
            Scheduler.AddEventVoidThreadSafe(new EventVoid(createGroundEntity));
        }
#endif

        private void entity_Player_Click(object sender, EventArgs e)
        {
            if (selectedEntity.Text != "NONE")
            {
                if (flyingEntity != null && Place_Mode_checkBox.Checked == true)
                {
                    if (entity_Player.Checked == true)
                    {
                        // Only one entity may carry the player flag; when one exists, the camera
                        // moves to it and the box is unchecked.
                        foreach (Editor_Entity entity in current_Map_Object.entityList)
                        {
                            Editor_Entity yRPGEntity = entity;
                            if (yRPGEntity.flags.player == 1)
                            {
                                System.Windows.Forms.MessageBox.Show("There is already an Entity with the player flag.");
                                EngVar.camera.x = (double)yRPGEntity.position.x;
                                EngVar.camera.y = (double)yRPGEntity.position.y;
                                EngVar.camera.roll = 0;
                                entity_Player.Checked = false;
                                return;
                            }
                        }
                        flyingEntity.skills[17] = 1;
                    }
                    else if (entity_Player.Checked == false) flyingEntity.skills[17] = 0;
                }

                if (tempEntity != null && Place_Mode_checkBox.Checked == false)
                {
                    if (entity_Player.Checked == true)
                    {
                        foreach (Editor_Entity entity in current_Map_Object.entityList)
                        {
                            Editor_Entity yRPGEntity = entity;
                            if (yRPGEntity.flags.player == 1)
                            {
                                System.Windows.Forms.MessageBox.Show("There is already an Entity with the player flag.");
                                EngVar.camera.x = (double)yRPGEntity.position.x;
                                EngVar.camera.y = (double)yRPGEntity.position.y;
                                EngVar.camera.roll = 0;
                                entity_Player.Checked = false;
                                return;
                            }
                        }
                        tempEntity.skills[17] = 1;
                        if (tempEntity_YRPGObject != null)
                        {
                            tempEntity_YRPGObject.flags.player = 1; saveTempEntity();
                        }
                    }
                    else if (entity_Player.Checked == false)
                    {
                        tempEntity.skills[17] = 0;
                        if (tempEntity_YRPGObject != null)
                        {
                            tempEntity_YRPGObject.flags.player = 0; saveTempEntity();
                        }
                    }
                }
            }
        }

#if OTHER_ENGINE_API
        private IEnumerable<ScheduleMethod> rotateEditorCamera()
        {
            yield return method(() =>
            {
                // Each step turns the camera roll 90 degrees, from 0 to 270, and moves the camera
                // back to the negated start position.
                if (rotateCamera == 3)
                {
                    EngVar.camera.roll = 90 * rotateCamera;
                    EngVar.camera.x = -initial_Camera.x;
                    EngVar.camera.y = -initial_Camera.y;
                    Console.WriteLine("Hallo 3");
                }
                else if (rotateCamera == 2)
                {
                    EngVar.camera.roll = 90 * rotateCamera;
                    EngVar.camera.x = -initial_Camera.x;
                    EngVar.camera.y = -initial_Camera.y;
                }
                else if (rotateCamera == 1)
                {
                    EngVar.camera.roll = 90 * rotateCamera;
                    EngVar.camera.x = -initial_Camera.x;
                    EngVar.camera.y = -initial_Camera.y;
                }
                else if (rotateCamera == 0)
                {
                    EngVar.camera.x = -initial_Camera.x;
                    EngVar.camera.y = -initial_Camera.y;
                    EngVar.camera.roll = 0;
                }
            });
        }
#endif

        private void rotateCamera_button_Click(object sender, EventArgs e)
        {
            // Counts 0,1,2,3 and then back to 0.
            if (rotateCamera == 3)
            {
                rotateCamera = 0;
            }
            else
            {
                rotateCamera++;
            }
            Scheduler.AddEventVoidThreadSafe(new EventVoid(rotateCameraMethod));
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unsaved edits live in the temp_ file, so it is copied in preference to the saved
            // .ymp.
            if (File.Exists(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + separateFromLast(mapTree.SelectedNode.Text, '.') + ".ymp"))
            {
                mapToCopy = DeserializeXmlToYMAP(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + separateFromLast(mapTree.SelectedNode.Text, '.') + ".ymp");
            }
            else if (File.Exists(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + separateFromLast(mapTree.SelectedNode.Text, '.') + ".ymp"))
            {
                mapToCopy = DeserializeXmlToYMAP(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + separateFromLast(mapTree.SelectedNode.Text, '.') + ".ymp");
            }
        }

        private void pasteYMAPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The copied designation keeps the part after the first underscore, so the old number
            // prefix is dropped.
            string designation = separateFromFirst(mapToCopy.Editor_Object_Save.mapDesignation, '_');
          
            List<int> numbers = new List<int>();
            // Every map name must start with four digits, or Convert.ToInt16 throws.
            foreach (string s in allMaps) numbers.Add(Convert.ToInt16(s.Substring(0, 4)));
            numbers.Sort();
            int key = 0;
            key = 0;
            for (; key < numbers.Count; key++)
            {
                // When no map number is 1, slot 1 is free, so the paste takes number 1.
                if (numbers[0] > 1)
                {
                    key = 1;
                    break;
                }

                // No gap was found before the last entry; the key becomes Count + 1, which matches
                // the next number only when the numbers run 1..n with no gaps.
                if ((numbers.Count - 1) == (key))
                {
                    key = key + 2;
                    break;
                }

                // The first gap takes the next number. Example: 1, 2, 4 gives 3.
                if (((numbers[key] + 1) != (numbers[key + 1])))
                {
                    key = numbers[key] + 1; break;
                }
            }
            // With no maps at all the loop does not run, so the key starts at 1.
            if (key == 0) key = 1;
            // Four-digit zero padding keeps the "NNNN_" prefix that rename and paste cut with
            // Substring(0, 4).
            string form = "0000";
            allMaps.Add(key.ToString(form) + "_" + designation);
            Editor_Object objSchema = new Editor_Object(key.ToString(form) + "_" + designation, SaveNodes(mapTree.SelectedNode), Editor_Input.sizeMap);

            mapToCopy.Editor_Object_Save.mapDesignation = key.ToString(form) + "_" + designation;
            mapToCopy.Editor_Object_Save.mapContainer = SaveNodes(mapTree.SelectedNode);
            SerializeYMAPToXML(mapToCopy, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + mapToCopy.Editor_Object_Save.mapDesignation + ".ymp");
            mapTree.SelectedNode.Nodes.Add(key.ToString(form) + "_" + designation + ".ymp");
            mapList.Add(new Editor_Object(designation, ""));
            setTreeIcons();
        }

#if OTHER_ENGINE_API
        private IEnumerable<ScheduleMethod> redeleteBlock()
        {
            if (mapTree.SelectedNode != null)
            {
                if (mapTree.SelectedNode.Text.EndsWith(".ymp"))
                {
                    if (File.Exists(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + separateFromLast(mapTree.SelectedNode.Text, '.') + ".ymp"))
                    {
                        currentMap_Schema = DeserializeXmlToYMAP(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + separateFromLast(mapTree.SelectedNode.Text, '.') + ".ymp");
                    }
                    else if (File.Exists(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + separateFromLast(mapTree.SelectedNode.Text, '.') + ".ymp"))
                    {
                        currentMap_Schema = DeserializeXmlToYMAP(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + separateFromLast(mapTree.SelectedNode.Text, '.') + ".ymp");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("There was an error trying to load this Map. Please try selecting an another map first and then reselecting this map if the problem persists try reopening the project.");
                    }
                }
            }
            yield return method(() =>
            {
                SerializeYMAPToXML(currentMap_Schema, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + currentMapName + ".ymp");
                current_Map_Object = currentMap_Schema.Editor_Object_Save;
                initializedMap = true;
                algorithm.Clear();
                Object[] list9 = FindObjectsXYR(newD, (marker.collisionBoxWidth / 2), 1000, ObjectType.Entity);
                // Slot 4 of the search result holds the next hit; the search repeats after every
                // hit until none is left.
                while (list9[4] != null)
                {
                    ent = list9[4] as EngineObject;
                    if (ent != null && ent.skills[25] == 128 || ent != null && ent.skills[25] == 4)
                    {
                        Nodes N = new Nodes();
                        N.entity = ent;
                        N.x = (int)N.entity.X;
                        N.y = (int)N.entity.Y;
                        algorithm.Add(N);
                        ent.LIGHT = true;
                    }
                    list9 = FindObjectsXYR(newD, (marker.collisionBoxWidth / 2), 1000, ObjectType.Entity);
                }
                if (figures)
                    resizeFigures(first, second);
                createFigures = false;
            });
        }

        private IEnumerable<ScheduleMethod> redeleteEntity()
        {
            // The entity list is rebuilt from the loaded schema; the same objects are shared, not
            // copied. The schema's list is read before the clear, as it may be the same list.
            List<Editor_Entity> schemaEntities = new List<Editor_Entity>(currentMap_Schema.Editor_Object_Save.entityList);
            current_Map_Object.entityList.Clear();
            foreach (Editor_Entity entity in schemaEntities)
            {
                Editor_Entity objSchema = entity;
                current_Map_Object.entityList.Add(objSchema);
            }

            if (current_Map_Object != null)
                SerializeYMAPToXML(currentMap_Schema, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + currentMapName + ".ymp");

            #region entities
            int entityCounter = 0;
            selectedEntity.Items.Clear();
            try
            {
                Engine.ent_create("*.mdl+99*|*.mdl|*.mdl", new Vec3(100, 100, 100), null);
            }
            catch (Exception e) { this.Show(); e.ToString(); }
            // This removes every .mdl entity it lists and stops at the first null; a first entity
            // that is not .mdl is never removed, so the loop does not end.
            while (true)
            {
                EngineObject entity = Engine.first_entity as EngineObject;
                entityCounter++;
                if (entity != null)
                {
                    if (Engine.file_getext(Engine.str_asc(entity.model_filename)) == "mdl")
                    {
                        selectedEntity.Items.Add(Engine.file_dropext(Engine.file_basename(Engine.str_asc(entity.model_filename))));
                        entity.ent_remove();
                    }
                }
                else
                {
                    break;
                }
            }

            if (current_Map_Object != null)
                if (current_Map_Object.entityList != null)
                {
                    foreach (Editor_Entity entity in current_Map_Object.entityList)
                    {
                        Editor_Entity objSchema;
                        objSchema = entity;
                        try
                        {
                            EngineObject Entity3D = new EngineObject();

                            Entity3D.event_type = 1;
                            Entity3D.event_method = MapEventMethod.Delegate; // void method(int point, int radius, int type);
                            Entity3D.event_parameterMethod = GlobalMapEvents.getEntityInfo;// void method(int point, int radius, int type);

                            Entity3D.event_parameterMethodParameter_int_1 = objSchema.id;
                            Entity3D.event_parameterMethodParameter_int_2 = currentMapNumber;

                            Entity3D.skills[11] = editorModel;
                            // modelIndex counts from 1, so entitySettings is read at modelIndex -
                            // 1.
                            Entity3D.file_name = yRPGObject_Native.entitySettings[objSchema.modelIndex - 1].model_path;
                            Entity3D.ent_Create();
                            Engine.vec_set(Entity3D.vecPosition, new Vec3(100, 000, 2));
                            Entity3D.skills[17] = objSchema.flags.player; // Player Flag

                            #region Control-Flags
                            // Flags for triggers set the hero flags; triggers read them as
                            // "Flag1.hero_flags" whenever SetControl() or SetControl()+ is used.
                            Entity3D.skills[21] = objSchema.flags.flagOne; // Flags for Triggers: You can set here the Heroes flags for triggers.
                            Entity3D.skills[22] = objSchema.flags.flagTwo; // You can reference them in triggers by using "Flag1.hero_flags"
                            Entity3D.skills[23] = objSchema.flags.flagThree; // They will be considered every time SetControl() or SetControl()+ was used
                            Entity3D.skills[24] = objSchema.flags.flagFour;
                            #endregion

                            Entity3D.X = objSchema.position.x;
                            Entity3D.Y = objSchema.position.y;
                            Entity3D.Z = objSchema.position.z;
                            Entity3D.skills[0] = objSchema.HP;
                            Entity3D.skills[9] = objSchema.retreatHP;
                            Entity3D.skills[1] = objSchema.attack;
                            Entity3D.skills[3] = objSchema.MP;
                            Entity3D.skills[14] = objSchema.retreatMP;
                            Entity3D.skills[2] = objSchema.defence;
                            Entity3D.skills[4] = objSchema.magic;
                            Entity3D.skills[5] = objSchema.LEVEL;
                            Entity3D.skills[6] = objSchema.gold;
                            Entity3D.skills[15] = objSchema.speed;
                            Entity3D.skills[16] = objSchema.experience;
                            Entity3D.skills[26] = objSchema.movement_Skill_Earth.Level;
                            Entity3D.skills[29] = objSchema.movement_Skill_Fire.Level;
                            Entity3D.skills[27] = objSchema.movement_Skill_Water.Level;
                            Entity3D.skills[28] = objSchema.movement_Skill_Wind.Level;
                            Entity3D.skill10 = Engine.str_create(objSchema.Name);
                            Entity3D.skill15 = Engine.str_create(objSchema.Description);
                            Vec3 vecColor;
                            vecColor.x = objSchema.lightRange_color.x;
                            vecColor.y = objSchema.lightRange_color.y;
                            vecColor.z = objSchema.lightRange_color.z;
                            Entity3D.ambient = objSchema.ambient;
                            Entity3D.ent_lightrange(vecColor, (int)objSchema.lightRange_distance);
                            Entity3D.vecColor.x = objSchema.selfColor_color.x;
                            Entity3D.vecColor.y = objSchema.selfColor_color.y;
                            Entity3D.vecColor.z = objSchema.selfColor_color.z;
                            if (objSchema.selfColor_active == 1)
                                Entity3D.LIGHT = true;
                            Entity3D.x_angle = objSchema.rotation.x;
                            Entity3D.y_angle = objSchema.rotation.y;
                            Entity3D.z_angle = objSchema.rotation.z;
                            Entity3D.ent_Backup();
                        }
                        catch (Exception e) { this.Show(); e.ToString(); }
                    }
                    SerializeYMAPToXML(currentMap_Schema, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + currentMapName + ".ymp");
                }
            #endregion entities
            yield return method(() =>
            {
            });
        }

        private IEnumerable<ScheduleMethod> recreateBlock()
        {
            if (mapTree.SelectedNode != null)
            {
                if (mapTree.SelectedNode.Text.EndsWith(".ymp"))
                {
                    if (File.Exists(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + separateFromLast(mapTree.SelectedNode.Text, '.') + ".ymp"))
                    {
                        currentMap_Schema = DeserializeXmlToYMAP(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + separateFromLast(mapTree.SelectedNode.Text, '.') + ".ymp");
                    }
                    else if (File.Exists(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + separateFromLast(mapTree.SelectedNode.Text, '.') + ".ymp"))
                    {
                        currentMap_Schema = DeserializeXmlToYMAP(yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + separateFromLast(mapTree.SelectedNode.Text, '.') + ".ymp");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("There was an error trying to load this Map. Please try selecting an another map first and then reselecting this map if the problem persists try reopening the project.");
                    }
                }
            }
            yield return method(() =>
            {
                createMarker = false;
                SerializeYMAPToXML(currentMap_Schema, yed_Ptr.returnPath() + "\\" + "Maps" + "\\" + "temp_" + currentMapName + ".ymp");
                current_Map_Object = currentMap_Schema.Editor_Object_Save;
                initializedMap = true;
                if (figures)
                {
                    ground1.ent_remove();
                    ground2.ent_remove();
                    ground1.after = 2;
                    ground2.after = 2;
                    ground1 = null;
                    ground2 = null;
                    figures = false;
                }
                final.Clear();
                // The old marker is removed before a new one is made for BRUSH or FIGURE. With any
                // other selection, marker still points to the removed entity when it is used
                // below.
                marker.ent_remove();
                marker.after = 1;
                if (selectedEntity.Text.Equals("BRUSH"))
                {
                    marker = new EngineObject();
                    marker.PIVOT = 2;
                    marker.passable = 1;
                    marker.pmask = 4;
                    marker.model_name = "brush";
                    switch (engineTemplate)
                    {
                        case 0:
                            marker.model_filename = Engine.str_create(@"$\stack.mdl");
                            break;
                        case 1:
                            marker.model_filename = Engine.str_create(@"$\1024x8192.mdl");
                            break;
                    }
                    marker.ent_create();
                    marker.pmask = 0;
                    marker.emask = 2;
                    marker.LIGHT = true;
                    marker.red = 0;
                    marker.blue = 256;
                    marker.green = 0;
                    Engine.vec_set(marker.red_blue, new Vec3(128, 0, 0));
                    Engine.vec_set(marker.vecColor, new Vec3(0, 2, 0));
                    marker.skill98 = 0;
                    marker.skill_71 = 0;
                    marker.ent_inactivewater();
                    marker.method_interaction = EntityInteractMethod.Delegate;
                    marker.method_delegate_interaction = changeSchemaBrush;
                    // The marker scale follows the brush size. Example: size 100 gives 2.0.
                    marker.scale_x = (float)Editor_Input.brushSize / 50;
                    marker.scale_y = (float)Editor_Input.brushSize / 50;
                    marker.scale_z = 0.01f;
                    #region ------all event information for previous entity (marker)--------
                    marker.event_type = 1;
                    marker.event_method = MapEventMethod.Delegate;
                    marker.event_parameterMethod = GlobalMapEvents.getNeighbourGround; // void method(int point, int radius, int type);

                    marker.event_parameterMethodParameter_int_1 = marker.X; // x information of entity
                    marker.event_parameterMethodParameter_int_2 = marker.Y; // y information of entity
                    marker.event_parameterMethodParameter_int_3 = currentMapNumber; // current map number
                    // The event radius is half the collision width, read right after creation.
                    marker.event_parameterMethodParameter_int_4 = (int)(marker.collisionBoxWidth / 2);
                    #endregion
                }
                else if (selectedEntity.Text.Equals("FIGURE"))
                {
                    marker = new EngineObject();
                    marker.PIVOT = 2;
                    marker.passable = 1;
                    marker.pmask = 4;
                    marker.model_name = "figure";
                    marker.model_filename = Engine.str_create(@"$\cube.mdl");
                    marker.ent_create();
                    marker.pmask = 0;
                    marker.emask = 2;
                    marker.LIGHT = true;
                    marker.red = 0;
                    marker.blue = 256;
                    marker.green = 0;
                    Engine.vec_set(marker.red_blue, new Vec3(128, 0, 0));
                    Engine.vec_set(marker.vecColor, new Vec3(0, 2, 0));
                    marker.skill98 = 0;
                    marker.skill_71 = 0;
                    marker.ent_inactivewater();
                    marker.method_interaction = EntityInteractMethod.Delegate;
                    marker.method_delegate_interaction = GlobalTextMethods.placeMarker;
                    marker.scale_x = 0.01f;
                    marker.scale_y = 0.01f;
                    marker.scale_z = 0.01f;
                    #region ------all event information for previous entity (marker)--------
                    marker.event_type = 1;
                    marker.event_method = MapEventMethod.Delegate;
                    marker.event_parameterMethod = GlobalMapEvents.getNeighbourGround; // void method(int point, int radius, int type);

                    marker.event_parameterMethodParameter_int_1 = marker.X; // x information of entity
                    marker.event_parameterMethodParameter_int_2 = marker.Y; // y information of entity
                    marker.event_parameterMethodParameter_int_3 = currentMapNumber; // current map number
                    marker.event_parameterMethodParameter_int_4 = (int)(marker.collisionBoxWidth / 2);
                    #endregion
                }
                algorithm.Clear();
                Object[] list9 = FindObjectsXYR(marker, (marker.collisionBoxWidth / 2), 1000, ObjectType.Entity);
                ent = null;
                while (list9[4] != null)
                {
                    ent = list9[4] as EngineObject;
                    if (ent != null && ent.skills[25] == 128 || ent != null && ent.skills[25] == 4)
                    {
                        Nodes N = new Nodes();
                        N.entity = ent;
                        N.x = (int)N.entity.X;
                        N.y = (int)N.entity.Y;
                        algorithm.Add(N);
                        ent.LIGHT = true;
                    }
                    list9 = FindObjectsXYR(marker, (marker.collisionBoxWidth / 2), 1000, ObjectType.Entity);
                }
                if (figures)
                    resizeFigures(first, second);
                createFigures = false;
            });
        }
#endif

        private void undo_button_Click(object sender, EventArgs e)
        {
            if (blockUndoList.Count < 1)
                return;
            // Only the newest entry is read; Undoing and UndoingTile take it off the list.
            if (blockUndoList[blockUndoList.Count - 1].marked.Equals("Delete"))
            {
                Scheduler.AddEventVoidThreadSafe(new EventVoid(UndoingTile));
            }
            else if (blockUndoList[blockUndoList.Count - 1].marked.Equals("Create"))
            {
                Scheduler.AddEventVoidThreadSafe(new EventVoid(Undoing));
            }
        }
    }
}
