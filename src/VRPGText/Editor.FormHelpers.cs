using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Windows.Forms;
using System.Linq;

using System.Xml.Serialization;
using System.Collections;
using AcknexWrapper;


namespace VRPGText
{
    public partial class Editor : Form
    {

        public static List<Editor_Object> TileList = new List<Editor_Object>();

        public static Editor_Speed Editor_Speed = null;
        public static Editor_Speed_Values Editor_Speed_Values = null;

        public static bool mapEditorOn = false;
        public static bool initializedMap = false;


        public static int counter = 1;
        public static ENTITY thisEntity = null;


        // statische variablen
        private static PANEL loadPanel = null;
        private static FONT loadFont = null;
        public static bool freeCamera = false;

        // static variablengroup
        private static double scaleGlobalBlock = 1;
        public static double preparedDouble = -1;
        public static bool validEntity = false;
        public static double entity_Rotation = 0;
        private static char[] whichEvent = new char[11];

        public static bool blockMode = true;

        public static BMAP Texture = null;

        public static bool flatTileOn = false;
        public static bool flatCylinderOn = false;
        public static bool placeMode = false;

        private void enableUndoButton()
        {
            undo_button.Enabled = true;
        }

        /// <summary>
        /// Enables entity undo only for a non-empty list and never disables it.
        /// </summary>
        private void enableEntityUndoIfAny()
        {
            if (entityUndoList.Count > 0)
                entityUndo_button.Enabled = true;
        }

        /// <summary>
        /// Copies the player checkbox into tempFlag.player as 1 or 0.
        /// </summary>
        private void copyPlayerFlag()
        {
            if (entity_Player.Checked)
            {

                tempFlag.player = 1;
            }
            else
            {
                tempFlag.player = 0;

            }
        }

        private void ce()
        {

            entityUndo_button.Enabled = true;
        }


        private void cf()
        {
            whichEventForMapEditor.Enabled = false;

        }

        private void cg()
        {
            entityLight_Groupbox.Enabled = false;
        }



        private void ch()
        {
            entityFlags_Group.Enabled = false;
        }

        private void ci()
        {
            ent_Pan.Enabled = false;
        }

        private void cj()
        {
            entity_Scale.Enabled = false;
        }

        private void ck()
        {
            selectedEntity.Text = "NONE";
        }

        private void cl()
        {

            entityUndo_button.Enabled = true;
        }

        private void cm()
        {
            selectedEntity.Text = "NONE";
        }

        private void cn()
        {
            entityLight_Groupbox.Enabled = false;

        }


        private void co()
        {
            entityFlags_Group.Enabled = false;
        }

        private void cp()
        {
            entity_Scale.Enabled = false;
        }



        private void cq()
        {
            ent_Pan.Enabled = false;
        }

        private void cr()
        {
            entityMaxScale.Enabled = false;
        }



        /// <summary>
        /// Unchecks as well as disabling, so a disabled light-range box never stays checked.
        /// </summary>
        private void cs()
        {
            lightRange_checkBox.Enabled = false;
            lightRange_checkBox.Checked = false;

        }

        private void ct()
        {

            changeOwnColor_checkBox.Enabled = false;
        }

        private void cu()
        {
            lightRange_GroupBox.Enabled = false;
        }

        private void cv()
        {
            color_GroupBox.Enabled = false;
        }

        private void cw()
        {
            undo_button.Enabled = true;

        }

        private void cz()
        {
            undo_button.Enabled = false;
        }

        private void enablePlaceModeGroup()
        {
            PlaceMode_GroupBox.Enabled = true;
        }



        /// <summary>
        /// Loads the map whose node is selected in the tree, but only for nodes whose text contains
        /// ".ymp". A temporary copy is preferred over the saved file. For node "forest.ymp" it
        /// tries Maps\temp_forest.ymp first, then Maps\forest.ymp. If neither file exists, nothing
        /// happens. The name is cut at the first dot, so "a.b.ymp" looks for "a.ymp". A null
        /// SelectedNode throws before any check.
        /// </summary>
        private void loadSelectedMap()
        {
            if (mapTree.SelectedNode.Text.Contains(".ymp"))
            {

                if (System.IO.File.Exists(yed_Ptr.returnPath() + "\\Maps\\" + "temp_" +
                    mapTree.SelectedNode.Text.Substring(0, mapTree.SelectedNode.Text.IndexOf("."))
                    + ".ymp"))
                {

                // The temporary copy wins even when the saved file is newer; the saved file is
                // read only when no temp_ file exists.
                ymap loadNewMap = DeserializeXmlToYMAP(yed_Ptr.returnPath()
                        + "\\Maps\\" + "temp_" + mapTree.SelectedNode.Text.Substring(0,
                        mapTree.SelectedNode.Text.IndexOf(".")) + ".ymp");

                // current_Map_Object must be replaced before createNewMap is queued, because the
                // scheduled build reads whatever map object is current when it runs.
                current_Map_Object = loadNewMap.Editor_Object_Save;

                Scheduler.AddEventVoidThreadSafe(createNewMap);


                    // The player-flag check is queued once and the flag is cleared, so later loads
                    // skip it until something sets checkEntitiesForHeroes again.
                    if (checkEntitiesForHeroes)
                    {
                        Scheduler.AddEventVoid(checkEntForPlayerFlag);
                        checkEntitiesForHeroes = false;


                    }


                }
                else if (System.IO.File.Exists(yed_Ptr.returnPath() + "\\Maps\\"
                    + mapTree.SelectedNode.Text.Substring(0, mapTree.SelectedNode.Text.IndexOf(".")) + ".ymp"))
                {

                    ymap loadNewMap = DeserializeXmlToYMAP(yed_Ptr.returnPath()
                        + "\\Maps\\" + mapTree.SelectedNode.Text.Substring(0, mapTree.SelectedNode.Text.IndexOf(".")) + ".ymp");

                    current_Map_Object = loadNewMap.Editor_Object_Save;

                    Scheduler.AddEventVoidThreadSafe(createNewMap);

                    if (checkEntitiesForHeroes)
                    {
                        Scheduler.AddEventVoid(checkEntForPlayerFlag);
                        checkEntitiesForHeroes = false;

                    }

                }

            }
        }

        private void enableMapTree()
        {
            mapTree.Enabled = true;
        }

        private void dd()
        {
            selectedEntity.Text = "NONE";
        }

        private void de()
        {
            entityLight_Groupbox.Enabled = false;
        }

        private void df()
        {
            entityFlags_Group.Enabled = false;
        }

        private void dg()
        {
            entity_Scale.Enabled = false;
        }

        private void dh()
        {
            ent_Pan.Enabled = false;
        }

        private void di()
        {

            entityMaxScale.Enabled = false;

        }

        /// <summary>
        /// Same as cs: disables and also clears the light-range checkbox.
        /// </summary>
        private void dj()
        {
            lightRange_checkBox.Enabled = false;
            lightRange_checkBox.Checked = false;

        }

        private void dk()
        {
            changeOwnColor_checkBox.Enabled = false;
        }

        private void dl()
        {
            lightRange_GroupBox.Enabled = false;
        }

        private void dm()
        {
            color_GroupBox.Enabled = false;
        }

        /// <summary>
        /// Shows the file name of the entity currently under the mouse. EngVar.mouse_ent must be
        /// non-null when this runs.
        /// </summary>
        private void showMouseEntityFile()
        {
            selectedEntity.Text = EngVar.mouse_ent.str_for_entfile();
        }

        private void dp()
        {
            entityOverlay.Checked = true;
        }

        private void dq()
        {
            entityOverlay.Checked = false;
        }

        private void dr()
        {
            entityTranslucent.Checked = true;
        }

        private void ds()
        {

            entityTranslucent.Checked = false;
        }

        private void dt()
        {
            entityPassable.Checked = true;
        }

        private void du()
        {
            entityPassable.Checked = false;
        }

        private void dv()
        {
            entityBright.Checked = true;
        }

        private void dw()
        {

            entityBright.Checked = false;
        }




        private void dz()
        {
            entityShadow.Checked = true;
        }

        private void ea()
        {
            entityShadow.Checked = false;
        }

        private void eb()
        {
            ent_Unlit_CheckBox.Checked = true;
        }

        private void ec()
        {


            ent_Unlit_CheckBox.Checked = false;
        }


        private void ed()
        {
            entity_Player.Checked = true;
        }

        private void ee()
        {
            whichEventForMapEditor.Enabled = false;
        }

        private void ef()
        {

            entity_Player.Checked = false;
        }

        private void eg()
        {
            whichEventForMapEditor.Enabled = true;
        }




        private void eh()
        {
            entityInvisible_CheckBox.Checked = true;
        }

        private void ei()
        {
            entityInvisible_CheckBox.Checked = false;
        }


        /// <summary>
        /// Checks waving grass only when it is unchecked, so CheckedChanged fires only on a real
        /// change.
        /// </summary>
        private void ej()
        {
            if (!ent_WavingGras_checkBox.Checked)
                ent_WavingGras_checkBox.Checked = true;

        }

        private void ek()
        {
            ent_WavingGras_checkBox.Checked = false;
        }

        private void el()
        {
            entityLight_Groupbox.Enabled = true;
        }

        private void em()
        {
            entityFlags_Group.Enabled = true;
        }

        private void en()
        {
            entity_Scale.Enabled = true;
        }

        private void eo()
        {
            ent_Pan.Enabled = true;
        }

        private void ep()
        {



            entityMaxScale.Enabled = true;

        }

        private void eq()
        {
            lightRange_GroupBox.Enabled = true;
        }

        private void er()
        {
            color_GroupBox.Enabled = true;
        }

        private void es()
        {
            changeOwnColor_checkBox.Enabled = true;
        }

        private void et()
        {
            lightRange_GroupBox.Enabled = true;
        }

        private void eu()
        {
            lightRange_checkBox.Enabled = true;
        }

        /// <summary>
        /// Selects the entity's event in the list. A value not among the items leaves nothing
        /// selected.
        /// </summary>
        private void ev()
        {
            whichEventForMapEditor.SelectedItem = tempEntity_YRPGObject.event_;
        }

        private void ew()
        {
            lightRange_checkBox.Checked = true;
        }

        private void ex()
        {
            lightRange_checkBox.Checked = false;
        }

        private void ey()
        {
            changeOwnColor_checkBox.Checked = true;
        }

        private void ez()
        {
            changeOwnColor_checkBox.Checked = false;
        }

        private void enableTranslucentBox()
        {
            entityTranslucent.Enabled = true;
        }

        private void enableOverlayBox()
        {
            entityOverlay.Enabled = true;
        }

        private void enablePassableBox()
        {
            entityPassable.Enabled = true;
        }

        private void enableBrightBox()
        {
            entityBright.Enabled = true;
        }

        private void enableShadowBox()
        {
            entityShadow.Enabled = true;
        }

        private void enableModelList()
        {
            listBox1.Enabled = true;
        }

        private void hideFogWindow()
        {
            Fog.Visible = false;

        }

        private void hideSkyWindow()

        {

            Editor_Sky.Visible = false;
        }

        private void hideSunlightWindow()
        {
            Sunlight.Visible = false;
        }

        private void hideEntityPositionWindow()
        {
            EntityPosition.Visible = false;
        }

        /// <summary>
        /// Static, so it works on the shared Editor_Speed window and needs it created first.
        /// </summary>
        private static void fk()
        {
            Editor_Speed.Visible = false;
        }

        /// <summary>
        /// Comparison for sorting entities by ascending id.
        /// </summary>
        private static int fl(Editor_Entity x, Editor_Entity y) => x.id.CompareTo(y.id);

        /// <summary>
        /// The title shows the map designation unless it is exactly "Empty". A null designation
        /// throws here.
        /// </summary>
        private void showMapTitle()
        {
            if (!current_Map_Object.mapDesignation.Equals("Empty"))
                Text = "YED - " + current_Map_Object.mapDesignation;
            else
                Text = "YED - No active map";


        }

        private void enableLoadButton()
        {
            button3.Enabled = true;
        }

        private void enablePlayerBox()
        {
            entity_Player.Enabled = true;
        }

        private void enableWavingGrasBox()
        {
            ent_WavingGras_checkBox.Enabled = true;
        }

        private void enableUnlitBox()
        {
            ent_Unlit_CheckBox.Enabled = true;
        }

        private void fr()
        {
            rotateCamera_button.Enabled = false;
        }

        private void fs()
        {
            rotateCamera_button.Enabled = true;
        }

        private void ft()
        {
            undo_button.Enabled = false;
        }

        /// <summary>
        /// Undo is enabled only when a block entry exists; an empty list leaves the button as it
        /// was.
        /// </summary>
        private void fu()
        {
            if (blockUndoList.Count > 0)
                undo_button.Enabled = true;
        }

        private void fv()
        {
            entityUndo_button.Enabled = false;
        }

        /// <summary>
        /// Entity undo stays enabled exactly while entityUndoList has at least one entry.
        /// </summary>
        private void fw()
        {
            if (entityUndoList.Count < 1)
                entityUndo_button.Enabled = false;
            else
                entityUndo_button.Enabled = true;
        }

        private void fx()
        {
            undo_button.Enabled = false;
        }

        private void fy()
        {
            if (blockUndoList.Count > 0)
                undo_button.Enabled = true;
        }

        private void enableInvisibleBox()
        {
            entityInvisible_CheckBox.Enabled = true;
        }

        private IEnumerable<ScheduleMethod> sky_Mode(IntPtr p) => new SkyModeRoutine(-2) { editor = this, initialP = p };
        private IEnumerable<ScheduleMethod> block_Mode(IntPtr p) => new BlockModeRoutine(-2) { editor = this, initialP = p };
        private IEnumerable<ScheduleMethod> block_Mode_Recreate(IntPtr p) => new BlockModeRecreateRoutine(-2) { editor = this, initialP = p };
        private IEnumerable<ScheduleMethod> block_Mode_Load(IntPtr p) => new BlockModeLoadRoutine(-2) { editor = this, initialP = p };

        private sealed class SkyModeRoutine : System.Collections.Generic.IEnumerable<AcknexWrapper.ScheduleMethod>, IEnumerable, System.Collections.Generic.IEnumerator<AcknexWrapper.ScheduleMethod>, IEnumerator, IDisposable
        {
            private AcknexWrapper.ScheduleMethod current;
            private int state;
            private int initialThreadId;
            public Editor editor;
            public IntPtr p;
            public IntPtr initialP;

            /// <summary>
            /// The instance itself is reused only when enumerated on the thread that created it and
            /// while still unstarted (state -2). Otherwise a fresh copy starting at state 0 is
            /// returned, so two enumerations never share progress.
            /// </summary>
            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<AcknexWrapper.ScheduleMethod> System.Collections.Generic.IEnumerable<AcknexWrapper.ScheduleMethod>.GetEnumerator()
            {
                Editor.SkyModeRoutine variable;
                if ((Environment.CurrentManagedThreadId == initialThreadId) && (state == -2))
                {
                    state = 0;
                    variable = this;
                }
                else
                {
                    variable = new Editor.SkyModeRoutine(0);
                    variable.editor = editor;
                }
                // Each enumeration starts from initialP, so p may change during a run without
                // affecting later enumerations.
                variable.p = initialP;
                return variable;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<ScheduleMethod>)this).GetEnumerator();
            /// <summary>
            /// Creates the sky entity from the engine pointer in group 3, passable and drawn as an
            /// overlay. It yields one wait(1.0), and the next call ends the sequence.
            /// </summary>
            bool IEnumerator.MoveNext()
            {
                switch (state)
                {
                    case 0:
                        state = -1;
                        editor.skyEntity = ENTITY.createFromPointer(p);
                        editor.skyEntity.group = 3.0;
                        editor.skyEntity.PASSABLE = true;
                        editor.skyEntity.OVERLAY = true;
                        editor.skyEntity.ENABLE_ENTITY = true;
                        editor.skyEntity.ENABLE_FRAME = true;
                        // Control returns to the scheduler here, and state 1 only finishes the
                        // sequence, so nothing runs after the wait.
                        current = AcknexWrapper.ScheduleMethod.wait(1.0);
                        state = 1;
                        return true;

                    case 1:
                        state = -1;
                        return false;
                }
                return false;
            }

            AcknexWrapper.ScheduleMethod System.Collections.Generic.IEnumerator<AcknexWrapper.ScheduleMethod>.Current
            {
                [DebuggerHidden]
                get => this.current;
            }

            [DebuggerHidden]
            void IEnumerator.Reset() => throw new NotSupportedException();
            void IDisposable.Dispose()
            {
            }

            object IEnumerator.Current
            {
                [DebuggerHidden]
                get => this.current;
            }

            [DebuggerHidden]
            public SkyModeRoutine(int state)
            {
                this.state = state;
                this.initialThreadId = Environment.CurrentManagedThreadId;
            }
        }

        private sealed class BlockModeRoutine : System.Collections.Generic.IEnumerable<AcknexWrapper.ScheduleMethod>, IEnumerable, System.Collections.Generic.IEnumerator<AcknexWrapper.ScheduleMethod>, IEnumerator, IDisposable
        {
            private AcknexWrapper.ScheduleMethod current;
            private int state;
            private int initialThreadId;
            public Editor editor;
            public IntPtr p;
            public IntPtr initialP;

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<AcknexWrapper.ScheduleMethod> System.Collections.Generic.IEnumerable<AcknexWrapper.ScheduleMethod>.GetEnumerator()
            {
                Editor.BlockModeRoutine variable;
                if ((Environment.CurrentManagedThreadId == initialThreadId) && (state == -2))
                {
                    state = 0;
                    variable = this;
                }
                else
                {
                    variable = new Editor.BlockModeRoutine(0);
                    variable.editor = editor;
                }
                variable.p = initialP;
                return variable;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<ScheduleMethod>)this).GetEnumerator();
            /// <summary>
            /// Places a newly drawn tile from the current texture and UI settings. It runs a single
            /// step and never yields, so the tile is fully set up in one pass.
            /// </summary>
            bool IEnumerator.MoveNext()
            {
                switch (state)
                {
                    case 0:
                        state = -1;
                        Editor.thisEntity = ENTITY.createFromPointer(p);
                        Editor.thisEntity.group = 1;
                        Editor.thisEntity.skills[19] = 3;
                        Editor.thisEntity.scale_z = scaleGlobalBlock;

                        Editor.thisEntity.ent_cloneskin();
                        // Dictionary keys are texture paths with every backslash removed, for
                        // example "tiles\grass.png" becomes "tilesgrass.png". A texture missing
                        // from BMAP_DICTIONARY throws KeyNotFoundException.
                        Editor.thisEntity.ent_setskin(editor.BMAP_DICTIONARY[editor.textureString.Replace("\\", "")], 1);
                        Editor.thisEntity.skills[21] = 0;

                        if (editor.useNormalMap_checkBox.Checked)
                        {
                            // The normal-map name replaces the text from the last dot onward with
                            // "_n.png", for example "tiles\grass.png" gives "tiles\grass_n.png"
                            // and then key "tilesgrass_n.png". A name with no dot makes
                            // Substring(0, -1) throw.
                            string key = editor.textureString.Substring(0, editor.textureString.LastIndexOf(".")) + "_n.png";





                            // The tile record is added before the normal-map skin lookup. A
                            // missing "_n.png" entry therefore throws after the record is already
                            // in tileList.
                            editor.current_Map_Object.addNewTile(editor.textureString,
                                true, Editor.thisEntity.xyz, editor.tileType, Editor.thisEntity.scale_z, Editor.thisEntity.pan);

                            Editor.thisEntity.ent_setskin(editor.BMAP_NORMAL_DICTIONARY[key.Replace("\\", "")], 2);

                            // skills[21] is set to 1 only on the normal-map path, and 0 otherwise,
                            // so it records which material setup the entity received.
                            Editor.thisEntity.material = editor.normalMap_Mat;
                            Editor.thisEntity.skills[21] = 1;

                        }
                        else
                        {



                            Editor.thisEntity.material = MATERIAL.mtl_create();

                            editor.current_Map_Object.addNewTile(editor.textureString,
                                false, Editor.thisEntity.xyz, editor.tileType, Editor.thisEntity.scale_z, Editor.thisEntity.pan);
                        }

                        // This relies on addNewTile appending. The last tileList entry is taken as
                        // the tile just created, and its id is linked to the entity through
                        // skills[18].
                        Editor.thisEntity.skills[18] = editor.current_Map_Object.tileList[editor.current_Map_Object.tileList.Count - 1].id;




                        // The same tile object is shared with tileList and marked "Create", so
                        // undo can tell a placement from other entries.
                        editor.blockUndoList.Add(editor.current_Map_Object.tileList[editor.current_Map_Object.tileList.Count - 1]);
                        editor.blockUndoList[editor.blockUndoList.Count - 1].marked = "Create";
                        // MoveNext may run outside the UI thread, so the button is enabled through
                        // BeginInvoke, which runs enableUndoButton on the control's thread.
                        editor.undo_button.BeginInvoke(new Action(editor.enableUndoButton));






                        // Waving grass overrides whichever material was chosen above, including
                        // the normal-map material.
                        if (editor.ent_WavingGras_checkBox.Checked)
                        {

                            Editor.thisEntity.material = editor.gras_Mat;
                        }





                        Editor.thisEntity.DYNAMIC = true;
                        Editor.thisEntity.OVERLAY = true;
                        // Only odd tile types 1, 3, 5 and 7 cast shadows; all others stay without
                        // SHADOW.
                        if (editor.tileType == 1 || editor.tileType == 3 ||
                            editor.tileType == 5 || editor.tileType == 7)
                        {
                            Editor.thisEntity.SHADOW = true;
                        }

                        // A value of -1 or lower means no prepared rotation. The pan is applied
                        // after addNewTile, so the stored tile is given the same pan here.
                        if (Editor.preparedDouble > -1)
                        {
                            Editor.thisEntity.pan = Editor.preparedDouble;
                            editor.current_Map_Object.tileList[editor.current_Map_Object.tileList.Count - 1].pan = Editor.preparedDouble;
                        }

                        break;
                }
                return false;
            }

            AcknexWrapper.ScheduleMethod System.Collections.Generic.IEnumerator<AcknexWrapper.ScheduleMethod>.Current
            {
                [DebuggerHidden]
                get => this.current;
            }

            [DebuggerHidden]
            void IEnumerator.Reset() => throw new NotSupportedException();
            void IDisposable.Dispose()
            {
            }

            object IEnumerator.Current
            {
                [DebuggerHidden]
                get => this.current;
            }

            [DebuggerHidden]
            public BlockModeRoutine(int state)
            {
                this.state = state;
                this.initialThreadId = Environment.CurrentManagedThreadId;
            }
        }

        private sealed class BlockModeRecreateRoutine : System.Collections.Generic.IEnumerable<AcknexWrapper.ScheduleMethod>, IEnumerable, System.Collections.Generic.IEnumerator<AcknexWrapper.ScheduleMethod>, IEnumerator, IDisposable
        {
            private AcknexWrapper.ScheduleMethod current;
            private int state;
            private int initialThreadId;
            public Editor editor;
            public IntPtr p;
            public IntPtr initialP;

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<AcknexWrapper.ScheduleMethod> System.Collections.Generic.IEnumerable<AcknexWrapper.ScheduleMethod>.GetEnumerator()
            {
                Editor.BlockModeRecreateRoutine variable;
                if ((Environment.CurrentManagedThreadId == initialThreadId) && (state == -2))
                {
                    state = 0;
                    variable = this;
                }
                else
                {
                    variable = new Editor.BlockModeRecreateRoutine(0);
                    variable.editor = editor;
                }
                variable.p = initialP;
                return variable;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<ScheduleMethod>)this).GetEnumerator();
            /// <summary>
            /// Rebuilds a tile from tempTile and adds a new record for it to the current map. The
            /// same single-step, no-yield pattern is used, with position, height scale and pan
            /// taken from tempTile.
            /// </summary>
            bool IEnumerator.MoveNext()
            {
                switch (state)
                {
                    case 0:
                        state = -1;
                        Editor.thisEntity = ENTITY.createFromPointer(p);
                        Editor.thisEntity.group = 1;
                        Editor.thisEntity.skills[19] = 3;
                        Editor.thisEntity.scale_z = editor.tempTile.tileZ;

                        Editor.thisEntity.ent_cloneskin();
                        Editor.thisEntity.ent_setskin(editor.BMAP_DICTIONARY[editor.tempTile.picture.Replace("\\", "")], 1);
                        Editor.thisEntity.skills[21] = 0;
                        if (editor.tempTile.normalMap)
                        {
                            string key = editor.tempTile.picture.Substring(0, editor.tempTile.picture.LastIndexOf(".")) + "_n.png";




                            // Position components are cast to double into a new Vector, so the
                            // record does not share tempTile.position.
                            editor.current_Map_Object.addNewTile(editor.tempTile.picture, true,
                                new Vector((double)editor.tempTile.position.x, (double)editor.tempTile.position.y,
                                           (double)editor.tempTile.position.z), editor.tempTile.tileType, editor.tempTile.tileZ,
                                           editor.tempTile.pan);

                            Editor.thisEntity.ent_setskin(editor.BMAP_NORMAL_DICTIONARY[key.Replace("\\", "")], 2);

                            Editor.thisEntity.material = editor.normalMap_Mat;
                            Editor.thisEntity.skills[21] = 1;

                        }
                        else
                        {


                            Editor.thisEntity.material = MATERIAL.mtl_create();

                            editor.current_Map_Object.addNewTile(editor.tempTile.picture, false,
                                new Vector((double)editor.tempTile.position.x, (double)editor.tempTile.position.y,
                                           (double)editor.tempTile.position.z), editor.tempTile.tileType, editor.tempTile.tileZ,
                                           editor.tempTile.pan);
                        }



                        // As when placing, the newly appended tile's id goes into skills[18].
                        // Unlike placement, nothing is pushed to blockUndoList here.
                        Editor.thisEntity.skills[18] = editor.current_Map_Object.tileList[editor.current_Map_Object.tileList.Count - 1].id;





                        Editor.thisEntity.DYNAMIC = true;
                        Editor.thisEntity.OVERLAY = true;
                        if (editor.tempTile.tileType == 1 || editor.tempTile.tileType == 3 ||
                            editor.tempTile.tileType == 5 || editor.tempTile.tileType == 7)
                        {
                            Editor.thisEntity.SHADOW = true;
                        }
                        Editor.thisEntity.pan = editor.tempTile.pan;

                        break;
                }
                return false;
            }

            AcknexWrapper.ScheduleMethod System.Collections.Generic.IEnumerator<AcknexWrapper.ScheduleMethod>.Current
            {
                [DebuggerHidden]
                get => this.current;
            }

            [DebuggerHidden]
            void IEnumerator.Reset() => throw new NotSupportedException();
            void IDisposable.Dispose()
            {
            }

            object IEnumerator.Current
            {
                [DebuggerHidden]
                get => this.current;
            }

            [DebuggerHidden]
            public BlockModeRecreateRoutine(int state)
            {
                this.state = state;
                this.initialThreadId = Environment.CurrentManagedThreadId;
            }
        }

        private sealed class BlockModeLoadRoutine : System.Collections.Generic.IEnumerable<AcknexWrapper.ScheduleMethod>, IEnumerable, System.Collections.Generic.IEnumerator<AcknexWrapper.ScheduleMethod>, IEnumerator, IDisposable
        {
            private AcknexWrapper.ScheduleMethod current;
            private int state;
            private int initialThreadId;
            public Editor editor;
            public IntPtr p;
            public IntPtr initialP;

            [DebuggerHidden]
            System.Collections.Generic.IEnumerator<AcknexWrapper.ScheduleMethod> System.Collections.Generic.IEnumerable<AcknexWrapper.ScheduleMethod>.GetEnumerator()
            {
                Editor.BlockModeLoadRoutine variable;
                if ((Environment.CurrentManagedThreadId == initialThreadId) && (state == -2))
                {
                    state = 0;
                    variable = this;
                }
                else
                {
                    variable = new Editor.BlockModeLoadRoutine(0);
                    variable.editor = editor;
                }
                variable.p = initialP;
                return variable;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<ScheduleMethod>)this).GetEnumerator();
            /// <summary>
            /// Recreates the entity for an existing tile record without adding anything to the map.
            /// skills[18] takes tempTile.id directly, and tempTile.pan is applied last.
            /// </summary>
            bool IEnumerator.MoveNext()
            {
                switch (state)
                {
                    case 0:
                        state = -1;

                        Editor.thisEntity = ENTITY.createFromPointer(p);
                        Editor.thisEntity.group = 1;
                        Editor.thisEntity.skills[19] = 3;
                        Editor.thisEntity.scale_z = editor.tempTile.tileZ;
                        Editor.thisEntity.ent_cloneskin();
                        Editor.thisEntity.skills[21] = 0;
                        Editor.thisEntity.ent_setskin(editor.BMAP_DICTIONARY[editor.tempTile.picture.Replace("\\", "")], 1);


                        if (editor.tempTile.normalMap)
                        {
                            string key = editor.tempTile.picture.Replace("\\", "");
                            Editor.thisEntity.ent_cloneskin();
                            // This key assumes a four-character extension. "grass.png" becomes
                            // "grass_n.png", while a ".jpeg" name would keep a stray letter.
                            // Backslashes are removed before the suffix is added.
                            Editor.thisEntity.ent_setskin(editor.BMAP_NORMAL_DICTIONARY[key.Substring(0, key.Length - 4) + "_n.png"], 2);

                            Editor.thisEntity.material = editor.normalMap_Mat;
                            Editor.thisEntity.skills[21] = 1;


                        }
                        else
                            Editor.thisEntity.material = MATERIAL.mtl_create();



                        // The tile id is taken from the record itself, so no new id is assigned
                        // when the entity is recreated.
                        Editor.thisEntity.skills[18] = editor.tempTile.id;

                        Editor.thisEntity.DYNAMIC = true;
                        Editor.thisEntity.OVERLAY = true;
                        if (editor.tempTile.tileType == 1 || editor.tempTile.tileType == 3 ||
                            editor.tempTile.tileType == 5 || editor.tempTile.tileType == 7)
                        {
                            Editor.thisEntity.SHADOW = true;
                        }
                        Editor.thisEntity.pan = editor.tempTile.pan;



                        break;
                }
                return false;
            }

            AcknexWrapper.ScheduleMethod System.Collections.Generic.IEnumerator<AcknexWrapper.ScheduleMethod>.Current
            {
                [DebuggerHidden]
                get => this.current;
            }

            [DebuggerHidden]
            void IEnumerator.Reset() => throw new NotSupportedException();
            void IDisposable.Dispose()
            {
            }

            object IEnumerator.Current
            {
                [DebuggerHidden]
                get => this.current;
            }

            [DebuggerHidden]
            public BlockModeLoadRoutine(int state)
            {
                this.state = state;
                this.initialThreadId = Environment.CurrentManagedThreadId;
            }
        }

#if UNFINISHED
        private sealed partial class ab : System.Collections.Generic.IEnumerable<AcknexWrapper.ScheduleMethod>, IEnumerable, System.Collections.Generic.IEnumerator<AcknexWrapper.ScheduleMethod>, IEnumerator, IDisposable
        {
            private AcknexWrapper.ScheduleMethod current;
            private int state;
            private int initialThreadId;
            public Editor editor;
            public IntPtr p;
            public IntPtr initialP;
        }
#endif
    }
}
