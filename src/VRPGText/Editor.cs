/*
 * Hosts a 3D game engine inside a Windows Forms editor and provides the map-editing helpers around
 * it. StartEngine opens the engine, applies settings from the INI file, embeds the engine window
 * into the engine_Window panel and then hands control to the scheduler. Map data lives in
 * Editor_Object containers whose entity and tile lists are searched, replaced or trimmed by id.
 * The flood-fill places tile models across a 128-unit grid by tracing down at each cell and
 * recursing into the four neighbours. Small helpers list folder contents into combo and list
 * boxes.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using AcknexWrapper;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace VRPGText
{
    [Serializable]
    public partial class Editor : Form
    {
        #region Dll Imports
        /*
         * 
         *  DLL Import - START
         * 
         */
        // C# wrapper for the user32 functions SetParent, SetWindowPos and SetWindowLong
        [DllImport("user32.dll", EntryPoint = "SetParent")]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        /// <summary>
        /// Moves and sizes the engine window once it has been reparented, so it fills the host
        /// panel.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        /// <summary>
        /// Called with index -16 (GWL_STYLE), which replaces the engine window's whole style value.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Used alone as the new style, so the engine window keeps only its visible bit and drops
        /// its frame and caption.
        /// </summary>
        const int WS_VISIBLE = 0x10000000;
        /// <summary>
        /// Makes SetWindowPos show the window as it moves and sizes it.
        /// </summary>
        const uint SWP_SHOWWINDOW = 0x0040;
        /*
         * 
         *  DLL Import - END
         * 
         */
        #endregion

        #region Enums, Classes, Variables
        public MusicForm Form2;
        /// <summary>
        /// Source of the "Map Editor" section settings (fps, Antialias, Anisotropy, Mipmapping)
        /// that StartEngine reads.
        /// </summary>
        IniFile ini;

        public Editor_Sunlight Sunlight;
        public Editor_EntityPosition EntityPosition;
        public Editor_Fog Fog;
        Editor_Sky Editor_Sky;

        /// <summary>
        /// Only used here to reach returnPath() when building tile model paths in fillEmptySpace.
        /// </summary>
        Editor yed_Ptr;
        MATERIAL selectEntityPicture, markedEntityPicture;

        // Current Map - Identifier
        string currentMap;
        BMAP a;


        // temprary entity
        public ENTITY tempEntity;
        ENTITY DummyEntity;

        Thread EngineThread;

        // Editor Entity Mode
        public static ENTITY flyingEntity;
        TreeNode tempNode_;

        // Texturelist
        public static string TextureNow;

        Editor_Tile tempTile;
        Editor_Entity tempEnt;

        // mapList
        static BMAP tileTexture_BMAP;
        BMAP tempTexture;

        // Map Properties

        public Editor_Map_Properties Editor_Map_Properties;
        ENTITY tempUndoEnt;



        #endregion

        #region Controls
        private Panel engine_Window;
        private GroupBox groupBox2;
        private Button button3;
        private GroupBox mapListGroup;
        private MenuStrip menuStrip1;
        private GroupBox groupBox1;
        private GroupBox entityLight_Groupbox;
        private Label label8;
        private Label entityGreenValue;
        private TrackBar entityGreenVecTrack;
        private Label label6;
        private Label entityBlueValue;
        private TrackBar entityBlueVecTrack;
        private Label label5;
        private Label entityRedValue;
        private TrackBar entityRedVecTrack;
        private GroupBox entityFlags_Group;
        private Label label4;
        private Label selectedEntity;
        private NumericUpDown entityScale;
        public ComboBox whichEventForMapEditor;
        private Panel EditMode;
        private Panel panel2;
        private Panel EntityMode;
        private MenuStrip menuStrip2;
        private ToolStripMenuItem entityModeToolStripMenuItem;
        public ToolStripMenuItem editModeToolStripMenuItem;
        private ToolStripMenuItem blockModeToolStripMenuItem;
        private Panel BlockMo;
        private GroupBox TextureList;
        public ImageList imageList1;
        private CheckBox CubeTile;
        private CheckBox flatCubeTile;
        private CheckBox flatCylinderTile;
        private CheckBox CylinderTile;
        private ListBox listBox1;
        private GroupBox groupBox7;
        private GroupBox PlaceMode_GroupBox;
        public CheckBox entityPassable;
        public CheckBox entityBright;
        public CheckBox entityTranslucent;
        public CheckBox entityOverlay;
        public CheckBox entityShadow;
        public CheckBox entity_Player;
        private CheckBox stepTile;
        private CheckBox flatStepTile;
        private NumericUpDown scaleZ_Block;
        private GroupBox groupBox3;
        private Label entityLightrange_Label;
        private TrackBar entityLightrange_trackbar;
        private GroupBox groupBox4;
        private GroupBox entity_Scale;
        private Label label13;
        private Label label12;
        private CheckBox randomScale_Checkbox;
        private NumericUpDown entityMaxScale;
        private GroupBox ent_RandomPan;
        private CheckBox ent_Pan;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private CheckBox ignoreEntities;
        public CheckBox ent_WavingGras_checkBox;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem MapContainerToolStripMenuItem;
        private ToolStripMenuItem newMapContainerToolStripMenuItem;
        private ToolStripMenuItem removeMapContainerToolStripMenuItem;
        private ToolStripMenuItem createYMAPToolStripMenuItem;
        private ToolStripMenuItem renameYMAPToolStripMenuItem1;
        private ToolStripMenuItem removeYMAPToolStripMenuItem1;
        public ToolStripMenuItem YMAPToolStripMenuItem;
        private ToolStripMenuItem speedSettingsToolStripMenuItem;
        private ToolStripMenuItem entitySettingsToolStripMenuItem1;
        private ToolStripMenuItem mapSettingsToolStripMenuItem;
        private ToolStripMenuItem entityRotationToolStripMenuItem;
        private ToolStripMenuItem sunToolStripMenuItem;
        private ToolStripMenuItem fogToolStripMenuItem1;
        private RadioButton texture64x64_radioButton;
        private GroupBox groupBox5;
        private RadioButton texture128x128_radioButton;
        private RadioButton texture96x96_radioButton;
        private RadioButton texture32x32_radioButton;
        private GroupBox groupBox9;
        private RadioButton PNG_radioButton;
        private RadioButton DDS_radioButton;
        private ToolStripMenuItem skySettingToolStripMenuItem;
        public CheckBox Place_Mode_checkBox;
        private CheckBox obstacleTile;
        private Button fillTiles_Button;
        private Button brushTiles_Button;
        private ImageList imageList2;
        private GroupBox groupBox6;
        private CheckBox useNormalMap_checkBox;
        private Label normalMapExists_Label;
        public CheckBox ent_Unlit_CheckBox;
        private CheckBox lightRange_checkBox;
        private GroupBox lightRange_GroupBox;
        private GroupBox color_GroupBox;
        private CheckBox changeOwnColor_checkBox;
        private Button save_Icon;
        private Button sun_Icon;
        private Button config_Icon;
        private Button entityRotation_Icon;
        private Button sky_Icon;
        private Button fog_Icon;
        private ToolStripMenuItem propertiesToolStripMenuItem;
        public TreeView mapTree;
        private Button rotateCamera_button;
        private ToolStripMenuItem copyToolStripMenuItem;
        private Button undo_button;
        private Button changeSkin_button;
        private Button entityUndo_button;
        public ListView textureView;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem renameToolStripMenuItem;
        public CheckBox entityInvisible_CheckBox;
        #endregion

        #region Editor Stuff

        // Grundfunktionen

        public string returnPath()
        {
            // Project folder that tile model paths such as "\Maps\Tiles\Tile.mdl" are appended to.
            return pathSave;
        }

        public string justProjectTitle()
        {
            return justTitle;
        }

        /// <summary>
        /// The files of a folder, with backslashes throughout: Mono with MONO_IOMAP joins the
        /// folder and the file name with a slash, which the name helpers don't split on.
        /// </summary>
        public static string[] listFiles(string folder, string pattern)
        {
            // Each returned path has its forward slashes swapped for backslashes, e.g.
            // "Maps/Tiles/grass.png" becomes "Maps\Tiles\grass.png"; the pattern is applied to the
            // top folder only.
            return Directory.GetFiles(folder, pattern).Select(f => f.Replace('/', '\\')).ToArray();
        }

        public void setSkyTexture(string texture)
        {
            // The field is updated even with no map loaded; the map object and its sky attributes
            // are only updated when a current map exists.
            skyTexture = texture;
            if (current_Map_Object != null)
            {
                current_Map_Object.skyTexture = skyTexture;
                current_Map_Object.skyAttributes.texture_Sky = skyTexture;
            }
        }

        // start engine and load data
        public void StartEngine()
        {

            // The engine must be open before any engine variable, entity or video call below.
            EngFun.engine_open(null, null);
            if (!ini.IniReadValue("Map Editor", "fps").Equals(""))                           
                EngVar.fps_max = Convert.ToDouble(ini.IniReadValue("Map Editor", "fps"));
            else
                EngVar.fps_max = 60;

            // Created with no model, position or action.
            DummyEntity = ENTITY.ent_create(null, null, null);

            EngVar.d3d_lodfactor.vec_set(new Vector(5, 10, 20));

            // Near and far planes bound what the camera draws: from 1 to 50000 units away.
            EngVar.camera.clip_near = 1f;
            EngVar.camera.clip_far = 50000;
            EngVar.camera.arc = 60;
            // The fill routine stops placing tiles above 9000 entities, which stays under this
            // limit of 10000.
            EngVar.max_entities = 10000;

            // First MapContainer is always the Editor
            mapList.Add(new Editor_Object("Editor", ""));

            //PreLoad all Objects
            EngVar.preload_mode = 1;

            // Same pattern as fps: the INI value if present, else the default of 9.
            if (!ini.IniReadValue("Map Editor", "Antialias").Equals(""))
                EngVar.d3d_antialias = Convert.ToDouble(ini.IniReadValue("Map Editor", "Antialias"));
            else
                EngVar.d3d_antialias = 9;

            if (!ini.IniReadValue("Map Editor", "Anisotropy").Equals(""))                           
                EngVar.d3d_anisotropy = Convert.ToDouble(ini.IniReadValue("Map Editor", "Anisotropy"));
            else
                EngVar.d3d_anisotropy = 3;

            if (!ini.IniReadValue("Map Editor", "Mipmapping").Equals(""))
                EngVar.d3d_mipmapping = Convert.ToDouble(ini.IniReadValue("Map Editor", "Mipmapping"));
            else
                EngVar.d3d_mipmapping = 3;

            // The engine window is set up and sized to the panel's current size before it is
            // embedded, so the later SetWindowPos matches it.
            EngFun.video_window(null, null, 256, null);
            EngFun.video_set(engine_Window.Width, engine_Window.Height, 0, 0);

            EmbedWindow();

            // Set right after EmbedWindow returns; when EmbedWindow had to queue itself onto the
            // UI thread, the window may not be embedded yet at this point.
            initialize_Engine = true;

            // Hands the engine loop to the scheduler with myMainMethod as its per-frame work.
            Scheduler.StartScheduler(myMainMethod);
        }

        /// <summary>
        /// Lets EmbedWindow queue itself onto the UI thread through BeginInvoke.
        /// </summary>
        public delegate void EmbedWindowDelegate();

        // This function is called in Enginestart to do the magic

        private void EmbedWindow()
        {
            // The panel handle must be used on the thread that owns it; from any other thread the
            // call is queued asynchronously and this call returns at once.
            if (engine_Window.InvokeRequired)
            {
                engine_Window.BeginInvoke(new EmbedWindowDelegate(EmbedWindow));
            }
            else
            {
                // Makes the engine window a child of the panel, so it moves and clips with the
                // form.
                SetParent(EngVar.hWnd, engine_Window.Handle);
                SetWindowLong(EngVar.hWnd, -16, WS_VISIBLE); // Set Window Visible

                // Places it at the panel's top-left corner with the panel's size; a zero
                // insert-after handle puts it on top of its siblings.
                SetWindowPos(EngVar.hWnd, IntPtr.Zero, 0, 0, engine_Window.Width, engine_Window.Height, SWP_SHOWWINDOW);
            }
        }

        #endregion Editor_Base
        #region Editor_Modes

        // Random_Number
        public double GetRandomNumber(double minimum, double maximum)
        {
            // A new Random is seeded on each call.
            Random random = new Random();
            // Maps [0,1) onto [minimum, maximum): with minimum 2, maximum 5 and a draw of 0.5 the
            // result is 0.5 * 3 + 2 = 3.5.
            return random.NextDouble() * (maximum - minimum) + minimum;
        }
        #endregion
        #region Save and Load

        private void saveEntity()
        {
        }

        private void loadEntity()
        {

        }
        #endregion

        #region searchEntity
        /// <summary>
        /// Linear scan that returns the first entity whose id exactly equals the given double, or
        /// null if none matches or the list is empty.
        /// </summary>
        public Editor_Entity searchEntity(double id, Editor_Object editor_Object)
        {
            foreach (Editor_Entity e in editor_Object.entityList)
            {
                if (id == e.id)
                    return e;
            }
            return null;
        }
        #endregion

        #region searchTile
        /// <summary>
        /// Same lookup over the tile list: first exact id match, or null.
        /// </summary>
        public Editor_Tile searchTile(double id, Editor_Object editor_Object)
        {
            foreach (Editor_Tile e in editor_Object.tileList)
            {
                if (id == e.id)
                    return e;
            }
            return null;
        }
        #endregion

        #region remove entities
        /// <summary>
        /// Removes only the first entity with a matching id; the break stops the loop right after
        /// RemoveAt, before the shifted indices are reached, and an unmatched id leaves the list
        /// unchanged.
        /// </summary>
        public void removeEntity(double id, Editor_Object editor_Object)
        {

            for (int i = 0; i < editor_Object.entityList.Count; i++)
            {
                if (id == editor_Object.entityList[i].id)
                {
                    editor_Object.entityList.RemoveAt(i);
                    break;
                }
            }
        }
        #endregion

        #region fill   

        /// <summary>
        /// Fills contiguous grid cells with the checked tile shape, starting at tile coordinates
        /// (x, y) and spreading to the four neighbours. Each cell is 128 units wide, so x = 2, y =
        /// -1 means world (256, -128).
        /// </summary>
        public void fillEmptySpace(double x, double y)
        {
            // This check runs at the start of every recursive call, so the fill stops once more
            // than 9000 entities exist.
            if (EngVar.num_entities > 9000)
                return;

            // Leaves collision groups 2 and 3 out of the trace below (the list ends with 0).
            ENTITY.c_ignore(2, 3, 0);
            // The trace runs straight down from z 10000 to just below fillEntity_Z; a result above
            // 0 means something was hit. With no fill name or no hit, the fill stops here.
            if (fillEntity_Name != null)
                if (!fillEntity_Name.Equals(""))
                    if (ENTITY.c_trace(new Vector(x * 128, y * 128, 10000), new Vector(x * 128, y * 128, fillEntity_Z - 0.3), Flags.IGNORE_FLAG2) > 0)
                    {


                        // Only a hit entity whose skill 19 is 3 or 1 lets the fill go on; any
                        // other value ends this branch.
                        if (EngVar.you.skills[19] == 3 || EngVar.you.skills[19] == 1)
                        {
                            // The hit must be the same entity as the fill source, and the hit
                            // height must lie within 0.2 of fillEntity_Z, e.g. 99.8 to 100.2 for a
                            // Z of 100.
                            if (EngVar.you.str_for_entname().Equals(fillEntity_Name) &&
                                (EngVar.hit.z >= fillEntity_Z - 0.2 && EngVar.hit.z <= fillEntity_Z + 0.2)
                                )
                            {
                                try
                                {
                                    // Marks a fill as running while tiles are being placed.
                                    fillEmptySpace_ON = true;
                                    // The first checked tile shape wins, in this order: cube, flat
                                    // cube, cylinder, flat cylinder. With none checked, no tile is
                                    // placed and the fill stops.
                                    if (CubeTile.Checked == true)
                                    {
                                        // tileType records which shape was placed: 1 cube, 2 flat
                                        // cube, 3 cylinder, 4 flat cylinder.
                                        tileType = 1;
                                        // The tile sits on the cell's centre at the height the
                                        // trace reached, with block_Mode as its action.
                                        tileEntity = ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\Tile.mdl",
                                                        new Vector(x * 128, y * 128, EngVar.target.z),
                                                        block_Mode
                                                       );
                                    }
                                    else if (flatCubeTile.Checked == true)
                                    {
                                        tileType = 2;
                                        ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\TileFlat.mdl",
                                                        new Vector(x * 128, y * 128, EngVar.target.z),
                                                        block_Mode
                                                       );
                                    }
                                    else if (CylinderTile.Checked == true)
                                    {
                                        tileType = 3;
                                        ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\Cylinder.mdl",
                                                        new Vector(x * 128, y * 128, EngVar.target.z),
                                                        block_Mode
                                                       );
                                    }
                                    else if (flatCylinderTile.Checked == true)
                                    {
                                        tileType = 4;
                                        ENTITY.ent_create(yed_Ptr.returnPath() + @"\Maps\Tiles\FlatCylinder.mdl",
                                                        new Vector(x * 128, y * 128, EngVar.target.z),
                                                        block_Mode
                                                       );
                                    }
                                    else
                                    {
                                        // With no shape checked, the fill flag is cleared and this
                                        // cell does not spread further.
                                        fillEmptySpace_ON = false;
                                        return;
                                    }
                                }
                                catch (System.NullReferenceException)
                                {

                                }
                            }
                            else
                            {
                                // Wrong entity or height: this cell is a border, so the flag is
                                // cleared and it does not spread.
                                fillEmptySpace_ON = false;
                                return;
                            }
                        }
                        else
                        {
                            // Skill 19 does not match: treated as a border the same way.
                            fillEmptySpace_ON = false;
                            return;
                        }
                        // Spreads right, left, up and down. A caught NullReferenceException still
                        // reaches these calls, with the fill flag still set.
                        fillEmptySpace(x + 1, y);
                        fillEmptySpace(x - 1, y);
                        fillEmptySpace(x, y + 1);
                        fillEmptySpace(x, y - 1);
                    }
                    else fillEmptySpace_ON = false;

        }
        #endregion

        #region Save Entity Handle

        /// <summary>
        /// Writes the edited tile back into the current map by id; current_Map_Object must be set
        /// whenever a temporary tile exists.
        /// </summary>
        public void saveTempTile()
        {
            if (tempTile_YRPGObject != null)
            {
                for (int i = 0; i < current_Map_Object.tileList.Count; i++)
                {
                    // The loop does not stop at the first match, so every tile with this id is
                    // replaced by the same object.
                    if (current_Map_Object.tileList[i].id == tempTile_YRPGObject.id)
                    {
                        current_Map_Object.tileList[i] = tempTile_YRPGObject;
                    }
                }
            }
        }

        /// <summary>
        /// Same write-back for the edited entity: each entry with its id is replaced, and nothing
        /// happens when no entity is being edited.
        /// </summary>
        public void saveTempEntity()
        {
            if (tempEntity_YRPGObject != null)
            {
                for (int i = 0; i < current_Map_Object.entityList.Count; i++)
                {
                    if (current_Map_Object.entityList[i].id == tempEntity_YRPGObject.id)
                    {
                        current_Map_Object.entityList[i] = tempEntity_YRPGObject;
                    }
                }
            }
        }
        #endregion

        #region check items
        /// <summary>
        /// Fills a combo box with the bare file names (no folder) matching a pattern such as
        /// "*.mdl", from the top folder only.
        /// </summary>
        public static void check_CbItems(ComboBox Box, string targetPath, string fileEnding)
        {
            // Cleared first, so a missing folder (DirectoryNotFoundException from GetFiles) leaves
            // the box empty.
            Box.Items.Clear();
            DirectoryInfo directory = new DirectoryInfo(targetPath);
            foreach (FileInfo file in directory.GetFiles(fileEnding))
            {
                Box.Items.Add(file.Name);
            }
        }

        /// <summary>
        /// List-box version of check_CbItems with the same clearing and matching.
        /// </summary>
        public static void check_LbItems(ListBox Box, string targetPath, string fileEnding)
        {
            Box.Items.Clear();
            DirectoryInfo directory = new DirectoryInfo(targetPath);
            foreach (FileInfo file in directory.GetFiles(fileEnding))
            {
                Box.Items.Add(file.Name);
            }
        }
        #endregion
    }
}
