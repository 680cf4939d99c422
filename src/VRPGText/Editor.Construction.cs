/*
 * Sets up the map editor form: its shared fields, its constructor, the helpers that build the map
 * tree, and the WinForms handlers for maps and entity settings. The constructor reads the start
 * project path from YED.ini and scans that project's .c scripts for action names to fill the event
 * list. It then creates the helper dialogs and two highlight materials, loads the project's .yed
 * file for the map list and speed options, and deletes stale .ymp files. Finally it builds the map
 * tree in two passes: container folders first, then map leaves. Many handlers do no engine work
 * themselves: they set flags such as saveNow and loadNow, or hand a method to Scheduler.
 */
using AcknexWrapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace VRPGText
{
    public partial class Editor : Form
    {
        /// <summary>
        /// The constructor overwrites this default with the project path read from YED.ini, and
        /// every map and script path is built from it.
        /// </summary>
        public String pathSave = @".\";
        public string justTitle = "Test";
        bool initialize_Engine = false;
        public Editor_Options YRPGMap_Options = new Editor_Options();
        public String skyTexture = "";
        public Editor_Object current_Map_Object = null;
        public List<AcknexWrapper.ENTITY> entityList = new List<AcknexWrapper.ENTITY>();
        /// <summary>
        /// newMapToolStripMenuItem_Click adds one Editor_Object here for each map it creates.
        /// </summary>
        public List<Editor_Object> mapList = new List<Editor_Object>();
        ymap ymapObject = new ymap();
        yed yedMainObject = new yed();
        /// <summary>
        /// Map names without the .ymp extension, taken from the YMAP_LIST of the project's .yed
        /// file. The constructor keeps only .ymp files named here, and DeleteMapButton_Click
        /// removes an entry and writes the list back to the .yed file.
        /// </summary>
        public List<string> allMaps = new List<string>();
        private String ScriptToLoad = "";
        /// <summary>
        /// Stays null until the constructor fills it, one Events entry per accepted action name.
        /// whichEventForMapEditor_SelectedIndexChanged looks names up here.
        /// </summary>
        List<Events> eventList = null;
        public Editor_Flags tempFlag = new Editor_Flags();
        TEXT welcomeText = null;
        FONT courierFont = null;
        public Dictionary<string, BMAP> BMAP_DICTIONARY = null;
        public Dictionary<string, BMAP> BMAP_NORMAL_DICTIONARY = null;
        public Dictionary<string, BMAP> BMAP_SKY_DICTIONARY = null;
        public Editor_Entity_Custom_Skin customSkin = null;
        MATERIAL gras_Mat = null;
        /// <summary>
        /// Both cursor bitmaps are created by field initializers, so they exist before the
        /// constructor body runs.
        /// </summary>
        BMAP cursor_pcx = AcknexWrapper.BMAP.bmap_create("cursor_pcx.pcx");
        BMAP crosshair_pcx = AcknexWrapper.BMAP.bmap_create("crosshair_pcx.pcx");
        Vector temp = new Vector();
        String[] models = new String[6];
        double tempmodell = 0;
        Vector mouse_click = new Vector();
        /// <summary>
        /// The constructor and several handlers declare a local i that hides this field.
        /// </summary>
        int i = 0;
        int entityZaehler = 0;
        string modelToChoose = "";
        string mapToChoose = "";
        public bool tempEntityFromBlockMode = false;
        /// <summary>
        /// saveNow and loadNow are only set to true by the handlers in this file; the load button
        /// and the save buttons raise them.
        /// </summary>
        bool saveNow = false;
        bool loadNow = false;
        int scale = 0;
        bool modelCreate = false;
        MATERIAL normalMap_Mat = MATERIAL.mtl_create();
        int tileType = 0;
        public List<Editor_Tile> blockUndoList = new List<Editor_Tile>();
        Editor_Entity tempUndoEntity = null;
        bool entityCreationMode = false;
        String fillEntity_Name = "";
        double fillEntity_Z = 0;
        double loadProcess = 0;
        bool fillEmptySpace_ON = false;
        ENTITY tileEntity = null;
        bool activateDelOption = false;
        bool startWithCleaningService = true;
        public Editor_Entity tempEntity_YRPGObject = null;
        public Editor_Tile tempTile_YRPGObject = null;
        bool readEntityMode = false;
        /// <summary>
        /// The two fields below belong to the tree search and are shared across its calls.
        /// </summary>
        bool foundTree_ = false; //recursive search for trees
        int numberOfCalls = 0; //recursive search for trees
        bool selectingEvent = false;
        string selectedEvent = "";
        string textureString = "";
        int texture_width = 128;
        ENTITY skyEntity = null;
        ENTITY groundEntity = null;
        public double skyLevel = 50;
        public double skyScale = 0.1;
        bool marked_cache = false;
        bool resetEngine = true;
        /// <summary>
        /// Shared by the constructor's stale-file loop, which sets it on a name match and resets it
        /// after every file.
        /// </summary>
        bool found = false;
        bool checkEntitiesForHeroes = false;
        TextDatei itemFile = new TextDatei();
        /// <summary>
        /// The colour scroll handlers store their latest slider value in these fields, even when no
        /// entity is selected.
        /// </summary>
        double lightRange_Temp = 0;
        double lightRange_Red = 0;
        double lightRange_Green = 0;
        double lightRange_Blue = 0;
        TreeNode tempNode = null;
        private System.ComponentModel.IContainer components = null;


        public Editor()
            :
        base()
        {
            // Only OutOfMemoryException is caught, and setTreeIcons still runs after the try
            // block; any other exception leaves the constructor.
            try {
                InitializeComponent();
                whichEventForMapEditor.SelectedIndex = 0;
                // ini must be set before the two reads below.
                ini = new IniFile(@".\YED.ini"); //has to be added in order to get the start-project
                // Keeps the text after the last backslash of the project path, for example
                // "C:\Games\MyRPG" gives "MyRPG", which also goes into the window title.
                justTitle = StringHelper.StringAfterLast(ini.IniReadValue("Executable Path", "Single_Start_Project_Path"), '\\');
                pathSave = ini.IniReadValue("Executable Path", "Single_Start_Project_Path");
                this.Text = "YED - " + this.justTitle;

                eventList = new List<Events>();
                // Only the top level of the project folder is searched for .c scripts.
                String[] mapScripts = System.IO.Directory.GetFiles(pathSave + "\\", "*.c");

                foreach (String file in mapScripts)
                {
                    TextDatei tempFile = new TextDatei();
                    int pos = 0;
                    String temp = "";
                    String tempFile_ = tempFile.ReadFile(file);


                    // Each pass cuts the text so it starts at the next "action" and tries to read
                    // a name up to the first "()" after it. A name is taken only while no
                    // "/action" appears anywhere in the rest of the text.
                    while (tempFile_.IndexOf("action") != -1)
                    {

                        pos = tempFile_.IndexOf("action");
                        tempFile_ = tempFile_.Substring(pos, tempFile_.Length - pos);

                        if (!tempFile_.Contains("/action"))
                        {
                            temp = StringHelper.betweenTwoStringsFirst(tempFile_, "action", "()").Trim();
                            temp = temp.Replace("\r", "");
                            temp = temp.Replace("\n", "");
                            if (temp.Contains("enemy_Battle_03")) tempFile_.Trim();
                            // Accepts names of 1 to 24 characters with no slash. For example
                            // "action door_open()" gives "door_open", which goes both into the
                            // combo box and into eventList.
                            if (!temp.Contains("/") && temp.Length < 25 && temp.Length > 0)
                            {
                                this.whichEventForMapEditor.Items.Add(StringHelper.betweenTwoStringsFirst(tempFile_, "action", "()").Trim());

                                eventList.Add(new Events(temp, temp, 0));
                            }
                        }
                        // The text now starts with "action", so it is always at least 6 long.
                        // Dropping those 6 characters moves the next IndexOf past this match;
                        // without it the loop would find the same spot forever.
                        if (6 <= tempFile_.Length)
                        {
                            tempFile_ = tempFile_.Substring(6, tempFile_.Length - 6);
                        }
                    }
                }
                // The event combo box starts disabled.
                this.whichEventForMapEditor.Enabled = false;


                Sunlight = new Editor_Sunlight(this);
                Form2 = new MusicForm(this);

                // yed_Ptr has to point at this form before Editor_Sky, Editor_Fog and the
                // returnPath calls below use it.
                yed_Ptr = this;
                mapTree.ImageList = imageList2;

                fillTiles_Button.FlatStyle = FlatStyle.Flat;
                int i = 0;




                // Starts with every tile shape unchecked and only the edit-mode panel visible.
                blockMode = false;
                flatCylinderTile.Checked = false;
                CylinderTile.Checked = false;
                flatCubeTile.Checked = false;
                CubeTile.Checked = false;
                EditMode.Visible = true;
                EntityMode.Visible = false;
                BlockMo.Visible = false;
                blockMode = false;
                Editor_Speed_Values = new Editor_Speed_Values();
                Editor_Speed = new Editor_Speed(Editor_Speed_Values, this);
                this.Editor_Sky = new Editor_Sky(yed_Ptr);
                Fog = new Editor_Fog(yed_Ptr);
                EntityPosition = new Editor_EntityPosition(this);
                this.customSkin = new Editor_Entity_Custom_Skin(this);




                // Highlights the brush button to match brushTiles, which starts as true.
                this.brushTiles_Button.ForeColor = SystemColors.Highlight;
                this.fillTiles_Button.ForeColor = SystemColors.ControlText;
                // Red material, built from ambient, diffuse and emissive colour 255/20/20.
                // markedEntityPicture below is the same with blue (20/20/255).
                selectEntityPicture = MATERIAL.mtl_create();
                selectEntityPicture.ambient_blue = 20;
                selectEntityPicture.ambient_green = 20;
                selectEntityPicture.ambient_red = 255;
                selectEntityPicture.diffuse_blue = 20;
                selectEntityPicture.diffuse_green = 20;
                selectEntityPicture.diffuse_red = 255;
                selectEntityPicture.diffuse_blue = 20;
                selectEntityPicture.emissive_blue = 20;
                selectEntityPicture.emissive_green = 20;
                selectEntityPicture.emissive_red = 255;
                markedEntityPicture = MATERIAL.mtl_create();
                markedEntityPicture.ambient_blue = 255;
                markedEntityPicture.ambient_green = 20;
                markedEntityPicture.ambient_red = 20;
                markedEntityPicture.diffuse_blue = 255;
                markedEntityPicture.diffuse_green = 20;
                markedEntityPicture.diffuse_red = 20;
                markedEntityPicture.emissive_blue = 255;
                markedEntityPicture.emissive_green = 20;
                markedEntityPicture.emissive_red = 20;
                // Fills listBox1 with the .mdl files from the project's Models folder.
                check_LbItems(listBox1, yed_Ptr.returnPath() + "\\Models", "*.mdl");
                yed ymapList = null;
                // The project file is Maps\<project title>.yed. If it is missing, ymapList stays
                // null and the settings and tree restore further down is skipped.
                if (System.IO.File.Exists(@yed_Ptr.returnPath() + "\\Maps\\" + justProjectTitle() + ".yed"))
                {
                    ymapList = DeserializeXmlToYED(@yed_Ptr.returnPath() + "\\Maps\\" + justProjectTitle() + ".yed");
                    this.allMaps = ymapList.YMAP_LIST;
                }
                bool foundin_file = false;

                // With listed maps, only their temp_<name>.ymp copies are removed. With an empty
                // list, every .ymp in Maps is deleted.
                if (this.allMaps != null)
                {
                    if (allMaps.Count > 0)
                    {
                        foreach (String str in this.allMaps)
                        {
                            String map_ = str;
                            if (System.IO.File.Exists(@yed_Ptr.returnPath() + "\\Maps\\" + "temp_" + map_ + ".ymp"))
                            {
                                System.IO.File.Delete(@yed_Ptr.returnPath() + "\\Maps\\" + "temp_" + map_ + ".ymp");
                            }
                        }
                    }
                    else
                    {
                        String[] mapFiles = System.IO.Directory.GetFiles(@yed_Ptr.returnPath() + "\\Maps\\", "*.ymp");
                        foreach (String mapFile in mapFiles)
                        {
                            String file = mapFile;
                            System.IO.File.Delete(file);
                        }

                    }
                }
                //Delete all non-associated map files
                String[] allFiles = listFiles(@yed_Ptr.returnPath() + "\\Maps\\", "*.ymp");
                // Each file name is cut to its bare name, for example "...\Maps\forest.ymp" gives
                // "forest". Files whose name is not in allMaps are deleted.
                foreach (String mapFile in allFiles)
                {
                    String file = mapFile;
                    foreach (String str in this.allMaps)
                    {
                        String map_ = str;
                        if (map_.Equals(separateSlash(separateMimeType(file))))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found) System.IO.File.Delete(file);
                    found = false;
                }
                if (ymapList != null)
                {
                    
                    // Restores the saved speed settings three ways: into the form's fields, into
                    // the static members of the Editor_Speed_Values type, and into the
                    // Editor_Speed dialog's numeric controls (cast to decimal).
                    Editor_Speed_Values = ymapList.Editor_Speed_Values_Save;
                    YRPGMap_Options = ymapList.Editor_Options_Save;
                    bool flyingEntity = false;
                    VRPGText.Editor_Speed_Values.ent_Lift = YRPGMap_Options.entity_lift;
                    VRPGText.Editor_Speed_Values.ent_LiftFast = YRPGMap_Options.entity_lift_fast;
                    VRPGText.Editor_Speed_Values.ent_Push = YRPGMap_Options.entity_move;
                    VRPGText.Editor_Speed_Values.ent_PushFast = YRPGMap_Options.entity_move_fast;
                    VRPGText.Editor_Speed_Values.ent_Pan = YRPGMap_Options.entity_pan;
                    VRPGText.Editor_Speed_Values.ent_PanFast = YRPGMap_Options.entity_pan_fast;

                    VRPGText.Editor_Speed_Values.map_Lift = YRPGMap_Options.map_lift;
                    VRPGText.Editor_Speed_Values.map_LiftFast = YRPGMap_Options.map_Lift_fast;
                    VRPGText.Editor_Speed_Values.map_Move = YRPGMap_Options.map_move;
                    VRPGText.Editor_Speed_Values.map_MoveFast = YRPGMap_Options.map_move_fast;

                    Editor_Speed.lift.Value = (decimal)YRPGMap_Options.entity_lift;
                    Editor_Speed.liftFast.Value = (decimal)YRPGMap_Options.entity_lift_fast;
                    Editor_Speed.push.Value = (decimal)YRPGMap_Options.entity_move;
                    Editor_Speed.pushFast.Value = (decimal)YRPGMap_Options.entity_move_fast;
                    Editor_Speed.pan.Value = (decimal)YRPGMap_Options.entity_pan;
                    Editor_Speed.panFast.Value = (decimal)YRPGMap_Options.entity_pan_fast;

                    Editor_Speed.mLift.Value = (decimal)YRPGMap_Options.map_lift;
                    Editor_Speed.mLiftFast.Value = (decimal)YRPGMap_Options.map_Lift_fast;
                    Editor_Speed.move.Value = (decimal)YRPGMap_Options.map_move;
                    Editor_Speed.moveFast.Value = (decimal)YRPGMap_Options.map_move_fast;


                    TreeNodeCollection tempCache = mapTree.Nodes;
                    String cacheTest = "";
                    //first step: create trees
                    foreach (String str in this.allMaps)
                    {
                        String map_ = str;
                        ymap ymapObject_ = DeserializeXmlToYMAP(@yed_Ptr.returnPath() + "\\Maps\\" + map_ + ".ymp");
                        Editor_Object editor_Object_Save = ymapObject_.Editor_Object_Save;
                        CreateTrees(mapTree, editor_Object_Save);
                        foundTree_ = false;
                    }
                    //second step: fill trees with maps
                    foreach (String str in this.allMaps)
                    {
                        String map_ = str;
                        ymap ymapObject_ = DeserializeXmlToYMAP(@yed_Ptr.returnPath() + "\\Maps\\" + map_ + ".ymp");
                        Editor_Object editor_Object_Save = ymapObject_.Editor_Object_Save;
                        flyingEntity = false;
                        // The leaf goes under the node named by the last entry of the map's
                        // container path.
                        checkMapExists(mapTree, editor_Object_Save.mapDesignation, editor_Object_Save.mapContainer[editor_Object_Save.mapContainer.Count - 1]);
                        flyingEntity = false;
                    }
                }
            }
            catch (System.OutOfMemoryException fest)
            {
                MessageBox.Show("An unexpected error occured - not enough memory. YED was not able to load the texture folder.", "Out of memory", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            setTreeIcons();
        }
        //Seperate backslash
        public string separateSlash(string object_)
        {
            // Returns the text after the last backslash, for example "Maps\a.ymp" gives "a.ymp";
            // text with no backslash comes back unchanged.
            if (object_.Contains("\\")) return object_.Substring(object_.LastIndexOf('\\') + 1, object_.Length - object_.LastIndexOf('\\') - 1);
            else return object_;
        }
        //Seperate all after last sign
        public string separateFromFirst(string object_, char sign)
        {
            // Despite its name this also cuts at the last occurrence of sign and returns what
            // follows it, for example ("a.b.c", '.') gives "c".
            if (object_.Contains(sign)) return object_.Substring(object_.LastIndexOf(sign) + 1, object_.Length - object_.LastIndexOf(sign) - 1);
            else return object_;
        }
        //Seperate all before last sign
        public string separateFromLast(string object_, char sign)
        {
            // Returns everything before the last occurrence of sign, for example ("a.b.c", '.')
            // gives "a.b".
            if (object_.Contains(sign)) return object_.Substring(0, object_.LastIndexOf(sign));
            else return object_;
        }
        //Seperate mime-type
        public string separateMimeType(string object_)
        {
            // Drops the last extension only, for example "a.b.ymp" gives "a.b".
            if (object_.Contains(".")) return object_.Substring(0, object_.LastIndexOf("."));
            else return object_;
        }
        /// <summary>
        /// Shared by both checkMapExists overloads. It is set when a container node receives the
        /// map, and reset as the recursion unwinds so the next search starts clear.
        /// </summary>
        bool foundTree = false;
        /// <summary>
        /// Depth-first search over the whole tree. Only the first node whose text equals container
        /// gets a "&lt;nameMap&gt;.ymp" child; if no node matches, nothing is added.
        /// </summary>
        void checkMapExists(TreeView tree, String nameMap, String container)
        {
            foreach (TreeNode n in tree.Nodes)
            {
                if (n.Text.Equals(container))
                {
                    n.Nodes.Add(nameMap + ".ymp");
                    foundTree = true;
                    return;
                }
                else
                {
                    if (checkMapExists(n.Nodes, nameMap, container))
                    {
                        foundTree = false;
                        return;
                    }
                }
            }
            foundTree = false;
        }
        /// <summary>
        /// Returns true once the map has been added somewhere in this subtree, so each caller stops
        /// scanning its own siblings.
        /// </summary>
        bool checkMapExists(TreeNodeCollection tree, String nameMap, String container)
        {
            foreach (TreeNode n in tree)
            {
                if (foundTree) return true;
                else
                {
                    if (n.Text.Equals(container))
                    {
                        n.Nodes.Add(nameMap + ".ymp");
                        foundTree = true;
                        return true;
                    }
                    else
                    {
                        if (checkMapExists(n.Nodes, nameMap, container))
                        {
                            foundTree = false;
                            return true;
                        }
                    }
                }
                
            }
            return false;
        }
        /// <summary>
        /// Only the first level decides what is added. If no root node matches mapContainer[0], it
        /// is added (and the rest of the path built by CreateNodes) and the loop ends. For example,
        /// ["World","Forest"] on an empty tree adds World with a Forest child, while ["Town"] adds
        /// a single root node "Town".
        /// </summary>
        void CreateTrees(TreeView tree, Editor_Object object_)
        {
            int i = 0;
            bool found = false;
            for (i = 0; i < object_.mapContainer.Count; i++)
            {
                foreach (TreeNode n in tree.Nodes)
                {
                    if (n.Text.Equals(object_.mapContainer[i]))
                    {
                        if (i + 1 < object_.mapContainer.Count) CreateNodes(n, object_, i + 1);
                        found = true;
                    }
                }
                if (i == 0 && !found && object_.mapContainer.Count == 1) { tree.Nodes.Add(object_.mapContainer[i]); break; }
                else { if (!found && object_.mapContainer.Count > 1) { CreateNodes(tree.Nodes.Add(object_.mapContainer[i]), object_, i + 1); break; } }
            }
        }
        /// <summary>
        /// Builds mapContainer from index z under nodes, reusing a child whose text matches and
        /// adding one otherwise. For example, with World→Forest present, ["World","Forest","Cave"]
        /// reuses Forest and adds Cave, so no level is duplicated.
        /// </summary>
        void CreateNodes(TreeNode nodes, Editor_Object object_, int z)
        {
            bool nodeExists = false;
            foreach (TreeNode n in nodes.Nodes)
            {
                if (n.Text.Equals(object_.mapContainer[z]))
                {
                    if (object_.mapContainer.Count - 1 < z + 1) return;
                    CreateNodes(n, object_, z + 1);
                    return;
                }
            }
            if (object_.mapContainer.Count - 1 == z)
            {
                nodes.Nodes.Add(object_.mapContainer[z]);
            }
            else
            {
                if (z + 1 > object_.mapContainer.Count - 1) return;
                CreateNodes(nodes.Nodes.Add(object_.mapContainer[z]), object_, z + 1);
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Started once the form's handle exists, so the engine thread can embed the engine
            // window into it.
            EngineThread = new Thread(new ThreadStart(StartEngine));
            EngineThread.Start();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Shows the text of the last selected tree node, which mapTree_AfterSelect stores in
            // mapToChoose.
            welcomeText.strings = new string[] { mapToChoose };
        }
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            modelCreate = true;
        }
        private void button2_Click(object sender, EventArgs e)
        {
            saveNow = true;
        }
        private void button3_Click(object sender, EventArgs e)
        {
            // Only nodes whose text contains ".ymp", meaning map leaves, can be loaded; folder
            // nodes and an empty selection are ignored.
            if (mapTree.SelectedNode == null) return;
            if (mapTree.SelectedNode.Text.Equals("")) return;
            if (!mapTree.SelectedNode.Text.Contains(".ymp")) return;
            // The button stays disabled until mapTree_AfterSelect enables it again for a map node.
            this.button3.Enabled = false;
            // Removes the highlight from the previously loaded node so that only the current map
            // is shown in highlight colour.
            if (tempNode_ != null)
            {
                tempNode_.ForeColor = SystemColors.ControlText;
            }
            tempNode_ = mapTree.SelectedNode;
            mapTree.SelectedNode.ForeColor = SystemColors.Highlight;
            loadNow = true;
            this.Place_Mode_checkBox.Checked = false;
        }
        private void mapTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (mapTree.SelectedNode == null)
            {
                button3.Enabled = false;
                mapTree.SelectedImageIndex = 0;
                return;
            }
            // Image 1 marks a map leaf and image 0 a folder; the load button is enabled only for
            // maps.
            if (mapTree.SelectedNode.Text.Contains(".ymp"))
            {
                button3.Enabled = true;
                mapTree.SelectedImageIndex = 1;
            }
            else
            {
                button3.Enabled = false;
                mapTree.SelectedImageIndex = 0;
            }
            // Records the text of folders too, so code that uses mapToChoose must check for the
            // .ymp ending itself.
            mapToChoose = "";
            mapToChoose = mapTree.SelectedNode.Text;
        }
        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
        }
        private void saveMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveNow = true;
        }
        private void newMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String call = " ";
            // The input box opens with a single space as its default name.
            if (VRPGText.Editor_Input.InputBox("Map Creation", "Designation:", ref call) == DialogResult.OK)
            {
                mapTree.Nodes.Add(call + ".ymp");
                this.mapList.Add(new Editor_Object(call, ""));
                // The destination names have no folder, so these copies land in the working
                // directory. EMPTY.wmp serves as the template for four of the extensions, and
                // File.Copy throws if a file of that name already exists.
                System.IO.File.Copy(@yed_Ptr.returnPath() + "\\Maps\\" + "Templates\\" + "EMPTY.wmb", call + ".wmb");
                System.IO.File.Copy(@yed_Ptr.returnPath() + "\\Maps\\" + "Templates\\" + "EMPTY.wmp", call + ".wmp");
                System.IO.File.Copy(@yed_Ptr.returnPath() + "\\Maps\\" + "Templates\\" + "EMPTY.wmp", call + ".$$m");
                System.IO.File.Copy(@yed_Ptr.returnPath() + "\\Maps\\" + "Templates\\" + "EMPTY.wmp", call + ".ymp");
                System.IO.File.Copy(@yed_Ptr.returnPath() + "\\Maps\\" + "Templates\\" + "EMPTY.wmp", call + ".$$w");
            }
        }
        //Delete Dialog
        private void deleteMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = System.Windows.Forms.MessageBox.Show("Do you really want to delete this map?", "Delete Map", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                // Removes mapToChoose and a .wmp of the same name, where the Substring drops the
                // 4-character ".ymp". The loop only checks root nodes.
                System.IO.File.Delete(@yed_Ptr.returnPath() + "\\Maps\\" + mapToChoose);
                System.IO.File.Delete(@yed_Ptr.returnPath() + "\\Maps\\" + mapToChoose.Substring(0, mapToChoose.Length - 4) + ".wmp");
                for (int i = 0; i < this.mapTree.Nodes.Count; i++)
                {
                    if (this.mapTree.Nodes[i].Text == this.mapToChoose) this.mapTree.Nodes.RemoveAt(i);
                }
            }
        }
        private void compileMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void whichEventForMapEditor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (whichEventForMapEditor.SelectedIndex > -1)
            {
                this.selectedEvent = whichEventForMapEditor.Text;
            }
            // Skipped while selectingEvent is set or when no entity is picked.
            if (tempEntity != null && !selectingEvent)
            {
                int i = 0;
                String temp = "";
                // If no event has that name, temp stays empty and whichEvent ends up all spaces.
                foreach (Events eve in eventList)
                {
                    if (eve.name.Equals(whichEventForMapEditor.Text))
                    {
                        temp = eve.name;
                        break;
                    }
                }
                // Blanks the whole buffer first so that a shorter name leaves no characters from
                // the previous one; for example "door_open" gives its 9 letters followed by
                // spaces.
                for (i = 0; i < whichEvent.Length; i++)
                {
                    whichEvent[i] = ' ';
                }
                i = 0;
                foreach (char here in temp)
                {
                    whichEvent[i] = here;
                    i++;
                }
                // Only entities with skill 19 equal to 2 carry the event name, one character per
                // skill in skills 0 to 10, and only outside place mode.
                if (tempEntity.skills[19] == 2 && !Place_Mode_checkBox.Checked)
                {
                    for (i = 0; i < 11; i++)
                    {
                        tempEntity.skills[i] = whichEvent[i];
                    }
                }
                if (tempEntity_YRPGObject != null)
                {
                    tempEntity_YRPGObject.event_ = whichEventForMapEditor.Text;
                    saveTempEntity();
                }
            }
        }
        private void button1_Click_1(object sender, EventArgs e)
        {
        }
        private void entityRedVecTrack_Scroll(object sender, EventArgs e)
        {
            entityRedValue.Text = "" + entityRedVecTrack.Value;
            // "NONE" means no entity is picked. In place mode the preview entity gets the colour;
            // otherwise the picked entity does, and its object record stores red, green and blue
            // as lightRange_Value x, y and z before saveTempEntity persists it.
            if (selectedEntity.Text != "NONE")
            {

                if (flyingEntity != null && Place_Mode_checkBox.Checked)
                {
                    flyingEntity.red = entityRedVecTrack.Value;
                }
                if (tempEntity != null && !Place_Mode_checkBox.Checked)
                {
                    if (tempEntity_YRPGObject != null) tempEntity_YRPGObject.lightRange_Value.x = entityRedVecTrack.Value;
                    tempEntity.red = entityRedVecTrack.Value;
                    saveTempEntity();
                }
            }
            lightRange_Red = entityRedVecTrack.Value;
        }
        private void entityBlueVecTrack_Scroll(object sender, EventArgs e)
        {
            entityBlueValue.Text = "" + entityBlueVecTrack.Value;
            if (selectedEntity.Text != "NONE")
            {

                if (flyingEntity != null && Place_Mode_checkBox.Checked)
                {
                    flyingEntity.blue = entityBlueVecTrack.Value;
                }
                if (tempEntity != null && !Place_Mode_checkBox.Checked)
                {
                    tempEntity.blue = entityBlueVecTrack.Value;
                    if (tempEntity_YRPGObject != null) tempEntity_YRPGObject.lightRange_Value.z = entityBlueVecTrack.Value;
                    saveTempEntity();
                }
            }
            lightRange_Blue = entityBlueVecTrack.Value;
        }
        private void entityGreenVecTrack_Scroll(object sender, EventArgs e)
        {
            entityGreenValue.Text = "" + entityGreenVecTrack.Value;
            if (selectedEntity.Text != "NONE")
            {

                if (flyingEntity != null && Place_Mode_checkBox.Checked)
                {
                    flyingEntity.green = entityGreenVecTrack.Value;
                }
                if (tempEntity != null && !Place_Mode_checkBox.Checked)
                {
                    tempEntity.green = entityGreenVecTrack.Value;
                    if (tempEntity_YRPGObject != null) tempEntity_YRPGObject.lightRange_Value.y = entityGreenVecTrack.Value;
                    saveTempEntity();
                }
            }
            lightRange_Green = entityGreenVecTrack.Value;
        }
        private void entityScale_Scroll(object sender, EventArgs e)
        {
        }
        private void entityTranslucent_CheckedChanged(object sender, EventArgs e)
        {
            // The overlay, passable, bright and shadow boxes follow the same pattern. The box is
            // disabled and the real change is queued on Scheduler instead of running here; shadow
            // uses AddEventVoid, the others the ThreadSafe variant.
            entityTranslucent.Enabled = false;
            Scheduler.AddEventVoidThreadSafe(checkTranslucent);
        }
        private void sunlightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sunlight.Visible = true;
        }
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the maximum scale at least as large as the scale, for example raising the
            // scale to 3 with a maximum of 2 lifts the maximum to 3.
            if (entityMaxScale.Value < entityScale.Value)
            {
                entityMaxScale.Value = entityScale.Value;
            }
            if (tempEntity != null && !Place_Mode_checkBox.Checked)
            {
                tempEntity.scale_x = Convert.ToDouble(entityScale.Value);
                tempEntity.scale_y = Convert.ToDouble(entityScale.Value);
                // Height is scaled only for entities with skill 19 equal to 2; others scale in x
                // and y alone.
                if (tempEntity.skills[19] == 2) tempEntity.scale_z = Convert.ToDouble(entityScale.Value);
                if (tempEntity_YRPGObject != null)
                {
                    tempEntity_YRPGObject.scale = Convert.ToDouble(entityScale.Value);

                    saveTempEntity();
                }
            }
            if (flyingEntity != null && Place_Mode_checkBox.Checked)
            {
                flyingEntity.scale_x = Convert.ToDouble(entityScale.Value);
                flyingEntity.scale_y = Convert.ToDouble(entityScale.Value);
                if (flyingEntity.skills[19] == 2) flyingEntity.scale_z = Convert.ToDouble(entityScale.Value);
            }
        }
        private void entityOverlay_CheckedChanged(object sender, EventArgs e)
        {
            entityOverlay.Enabled = false;
            Scheduler.AddEventVoidThreadSafe(checkOverlay);
        }
        private void button1_Click_2(object sender, EventArgs e)
        {
            saveNow = true;
        }
        private void DeleteMapButton_Click(object sender, EventArgs e)
        {
            DialogResult result = System.Windows.Forms.MessageBox.Show("Do you really want to delete this map?", "Delete Map", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                // allMaps holds names without ".ymp", so the last 4 characters of the node text
                // are removed before comparing.
                for (int x = 0; x < allMaps.Count; x++)
                {
                    if (allMaps[x].Equals(this.mapTree.SelectedNode.Text.Substring(0, mapTree.SelectedNode.Text.Length - 4)))
                    {
                        allMaps.RemoveAt(x);
                    }
                }
                // If the deleted map is the one open, or none is open, an empty "Empty" map object
                // takes its place and createNewMap is queued.
                if (currentMap != null)
                    if (currentMap.Equals(this.mapTree.SelectedNode.Text))
                    {
                        Editor_Object empty = new Editor_Object("Empty", "null");
                        current_Map_Object = empty;
                        initializedMap = false;
                        Scheduler.AddEventVoid(createNewMap);
                    }
                if (currentMap == null)
                {
                    Editor_Object empty = new Editor_Object("Empty", "null");
                    current_Map_Object = empty;
                    initializedMap = false;
                    Scheduler.AddEventVoid(createNewMap);
                }
                System.IO.File.Delete(@yed_Ptr.returnPath() + "\\Maps\\" + this.mapTree.SelectedNode.Text);
                // mapToChoose was set from this same selected node in mapTree_AfterSelect, so
                // using its length strips ".ymp" from the node text.
                System.IO.File.Delete(@yed_Ptr.returnPath() + "\\Maps\\" + this.mapTree.SelectedNode.Text.Substring(0, this.mapToChoose.Length - 4) + ".wmp");
                System.IO.File.Delete(@yed_Ptr.returnPath() + "\\Maps\\" + this.mapTree.SelectedNode.Text.Substring(0, this.mapToChoose.Length - 4) + ".wmb");
                System.IO.File.Delete(@yed_Ptr.returnPath() + "\\Maps\\" + this.mapTree.SelectedNode.Text.Substring(0, this.mapToChoose.Length - 4) + ".$$m");
                System.IO.File.Delete(@yed_Ptr.returnPath() + "\\Maps\\" + this.mapTree.SelectedNode.Text.Substring(0, this.mapToChoose.Length - 4) + ".$$w");
                System.IO.File.Delete(@yed_Ptr.returnPath() + "\\Maps\\" + this.mapTree.SelectedNode.Text.Substring(0, this.mapToChoose.Length - 4) + ".ymp");
                mapTree.SelectedNode.Remove();
                // Writes the reduced list back to the project's .yed file so the deleted map is
                // not restored on the next start.
                yedMainObject.YMAP_LIST = this.allMaps;
                SerializeYEDToXML(yedMainObject, @yed_Ptr.returnPath() + "\\Maps\\" + justProjectTitle() + ".yed");
                
            }
        }
        private void mapToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void entityPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EntityPosition.Visible = true;
        }
        private void entityPassable_CheckedChanged(object sender, EventArgs e)
        {
            entityPassable.Enabled = false;
            Scheduler.AddEventVoidThreadSafe(checkPassable);
        }
        private void entityBright_CheckedChanged(object sender, EventArgs e)
        {
            entityBright.Enabled = false;
            Scheduler.AddEventVoidThreadSafe(entityBrightMethod);
        }
        private void entityShadow_CheckedChanged(object sender, EventArgs e)
        {
            entityShadow.Enabled = false;
            Scheduler.AddEventVoid(entityShadowMethod);
        }
        private void fogToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void embeddedEnginePanel_Paint(object sender, PaintEventArgs e)
        {
        }
        private void entitySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        bool cameraIsRotating = false;
        int rotateCamera = 0;
        ymap mapToCopy = null;
        /// <summary>
        /// Starts as true, matching the brush button that the constructor highlights.
        /// </summary>
        bool brushTiles = true;
        /// <summary>
        /// Undo history for entities, kept public next to blockUndoList for tiles.
        /// </summary>
        public List<Editor_Entity> entityUndoList = new List<Editor_Entity>();
        public bool prop_On = false;
        ENTITY tempGround = null;
        ENTITY tracingEnt = null;
    }
}
