/*
 * Holds the data of one editable map and provides the helpers and window that edit it.
 * Editor_Object keeps the map's grid, tiles, entities and scene settings, and gives each new tile
 * or entity the lowest id not yet in use. ErrorHandling shows message boxes and checks designation
 * strings against naming rules. Events holds the data of one event. MusicForm previews files from
 * the editor's Sounds or Music folder through one shared ZPlay engine. When the editor's map
 * properties window is active, MusicForm also copies its selection and volume into that window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AcknexWrapper;
using libZPlay;

namespace VRPGText
{
	/// <summary>
	/// All state lives in public fields with no validation; lighting and fog start at fixed
	/// defaults, such as grey 128 sun and ambient colors, sunlight 100 and ambient light 50.
	/// </summary>
	public class Editor_Object
	{
		public List<Editor_Grid> gridLine = new List<Editor_Grid> ();
		public List<Editor_Tile> tileList = new List<Editor_Tile>();
		public List<Editor_Entity> entityList = new List<Editor_Entity>();
		/// <summary>
		/// mapContainer is the only list not created here, so it stays null unless the
		/// three-argument or copy constructor assigns it.
		/// </summary>
		public List<string> mapContainer;
		public Editor_Sky_Attributes skyAttributes = new Editor_Sky_Attributes();
		public string mapDesignation = "";
		public string mapMusic = "";
		public int musicVolume = 0;
		public string enviSound = "";
		public int enviVolume = 0;
		public int encounterFrequency = 0;
		public bool encounter_On = false;
		public string enemyGroup = "";
		public string size = "";
		public int customSizeX = 0;
		public int customSizeY = 0;
		public bool ground = false;
		public string skyTexture = "";
		public vector suncolor = new vector(128,128,128);
		public vector ambientcolor = new vector(128,128,128);
		public double sunlight = 100;
		public double ambientlight = 50;
		public double sunlight_pan = 0;
		public double sunlight_roll = 50000;
		public double sunlight_tilt = 30;
		public short fog_Color = 0;
		public int fog_Begin = 0;
		public int fog_End = 0;
		public vector fogcolor = new vector(0,0,0);

		/// <summary>
		/// The lists are the same instances as in object_, not copies, so adding a tile through
		/// either object changes the tileList both of them see.
		/// </summary>
		public Editor_Object (Editor_Object object_)
		{
			gridLine = object_.gridLine;
			tileList = object_.tileList;
			entityList = object_.entityList;
			mapContainer = object_.mapContainer;
			skyAttributes = object_.skyAttributes;
			mapDesignation = object_.mapDesignation;
			mapMusic = object_.mapMusic;
			musicVolume = object_.musicVolume;
			enviSound = object_.enviSound;
			enviVolume = object_.enviVolume;
			encounterFrequency = object_.encounterFrequency;
			encounter_On = object_.encounter_On;
			enemyGroup = object_.enemyGroup;
			size = object_.size;
			customSizeX = object_.customSizeX;
			customSizeY = object_.customSizeY;
			ground = object_.ground;
			skyTexture = object_.skyTexture;
			suncolor = object_.suncolor;
			ambientcolor = object_.ambientcolor;
			sunlight = object_.sunlight;
			ambientlight = object_.ambientlight;
			sunlight_pan = object_.sunlight_pan;
			sunlight_roll = object_.sunlight_roll;
			sunlight_tilt = object_.sunlight_tilt;
			fog_Color = object_.fog_Color;
			fog_Begin = object_.fog_Begin;
			fog_End = object_.fog_End;
			fogcolor = object_.fogcolor;
		}

		public Editor_Object(string mapDesignation, List<string> mapContainer, string size)
		{
			this.mapDesignation = mapDesignation;
			this.mapContainer = mapContainer;
			this.size = size;
		}

		/// <summary>
		/// The second argument is ignored; only the designation is set and every other field keeps
		/// its default.
		/// </summary>
		public Editor_Object(string mapDesignation, string dummy)
		{
			this.mapDesignation = mapDesignation;
		}
		
		public Editor_Object ()
		{
		}

		/// <summary>
		/// Appends a tile with the lowest unused id, starting at 1. The list is sorted by id first;
		/// if it is empty or its first id is above 1, id 1 is free. Otherwise index a expects id
		/// a+1, so a following id larger than a+2 marks a gap: ids 1,2,4 give 3. With no gap, as
		/// with 1,2,3, the new id is Count+1, here 4. The tile goes to the end rather than to its
		/// sorted place, and the next call's sort restores the order.
		/// </summary>
		public void addNewTile(string picture, bool normal_Map, Vector position, int tileType, double scale_Z, double pan)
		{
			tileList.Sort((x, y) => x.id.CompareTo(y.id));

			if (tileList.Count == 0 || tileList[0].id > 1)
			{
				// The position's x, y and z are converted through double to decimal to build the
				// vector passed to Editor_Tile.
				tileList.Add(new Editor_Tile(1, picture, normal_Map, scale_Z, new vector((decimal)(double)position.x, (decimal)(double)position.y, (decimal)(double)position.z), pan, tileType));
				return;
			}

			else
			{
				for (int a = 0; a < tileList.Count; a++)
				{
					// This guard keeps tileList[a + 1] inside the list; the last index falls
					// through to the branch that uses Count+1.
					if (a + 1 < tileList.Count)
					{
						if (tileList[a + 1].id > a + 2)
						{
							tileList.Add(new Editor_Tile(a + 2, picture, normal_Map, scale_Z, new vector((decimal)(double)position.x, (decimal)(double)position.y, (decimal)(double)position.z), pan, tileType));
							return;
						}
					}

					else if (a + 1 == tileList.Count)
					{
						tileList.Add(new Editor_Tile(tileList.Count + 1, picture, normal_Map, scale_Z, new vector((decimal)(double)position.x, (decimal)(double)position.y, (decimal)(double)position.z), pan, tileType));
						return;
					}
				}
			}
		}

		/// <summary>
		/// Removes the entry whose id equals id; when no entry matches, the list is only re-sorted.
		/// </summary>
		public void removeExistingTile(int id)
		{
			tileList.Sort((x, y) => x.id.CompareTo(y.id));

			for (int a = 0; a < tileList.Count; a++)
			{
				if (tileList[a].id == id) tileList.RemoveAt(a);
			}
		}

		/// <summary>
		/// Uses the same lowest-free-id search as addNewTile, here over entityList: an empty list
		/// or a first id above 1 gives 1, a gap gives the missing id, and otherwise the id is
		/// Count+1.
		/// </summary>
		public void addNewEntity(string model, bool lightRange_Active, bool selfColor_Active, int lightStrength, vector lightRange_Value, vector position, double pan, double scale, Editor_Flags flags, string event_)
		{
			entityList.Sort((x, y) => x.id.CompareTo(y.id));

			if (entityList.Count == 0 || entityList[0].id > 1)
			{
				entityList.Add(new Editor_Entity(1, model, lightRange_Active, selfColor_Active, lightStrength, lightRange_Value, position, pan, scale, flags, event_));
				entityList[entityList.Count - 1].position = position;
				return;
			}

			else
			{
				for (int a = 0; a < entityList.Count; a++)
				{
					if (a + 1 < entityList.Count)
					{
						if (entityList[a + 1].id > a + 2)
						{
							entityList.Add(new Editor_Entity(a + 2, model, lightRange_Active, selfColor_Active, lightStrength, lightRange_Value, position, pan, scale, flags, event_));
							entityList[entityList.Count - 1].position = position;
							return;
						}
					}

					else if (a + 1 == entityList.Count)
					{
						entityList.Add(new Editor_Entity(entityList.Count + 1, model, lightRange_Active, selfColor_Active, lightStrength, lightRange_Value, position, pan, scale, flags, event_));
						entityList[entityList.Count - 1].position = position;
						return;
					}
				}
			}
		}

		/// <summary>
		/// The id arrives as a double and is compared with each entity's id; removal otherwise
		/// works as in removeExistingTile.
		/// </summary>
		public void removeExistingEntity(double id)
		{
			entityList.Sort((x, y) => x.id.CompareTo(y.id));

			for (int a = 0; a < entityList.Count; a++)
			{
				if (entityList[a].id == id) entityList.RemoveAt(a);
			}
		}
	}

	/// <summary>
	/// The constructors differ in effect: the two-string form shows an information message box at
	/// once, the three-argument form only stores text and topic, and the empty form does nothing.
	/// tempString carries the keyword that ContainsKeyword finds into the message built by
	/// CheckStringRules.
	/// </summary>
	internal class ErrorHandling
	{
		private string Text;
		private string Topic;
		private string tempString = "";

		public ErrorHandling()
		{
		}

		public ErrorHandling(string Text, string Topic)
		{
			MessageBox.Show(Text, Topic, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		public ErrorHandling (bool value, string Text, string Topic)
		{
			this.Text = Text;
			this.Topic = Topic;
		}

		/// <summary>
		/// Returns true as soon as the string contains any listed character, umlauts included, and
		/// false when it contains none.
		/// </summary>
		public bool CheckSpecialStringFormat(string stringToCheck)
		{
			foreach (char c in new List<char>() {'>', '<', '(', ')', '\'', ':', ';', ',', '.', '/', '|', '-', '_', 'ü', 'Ü', 'ö', 'Ö', 'ä', 'Ä' })
			{
				if (stringToCheck.Contains(c))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Tests the prefixes in list order and stores the first one found anywhere in the string
		/// in tempString; for example, "my_item_1" matches "item_".
		/// </summary>
		public bool ContainsKeyword(string stringToCheck)
		{
			List<string> rul =  new List<string>();
			rul.Add("item_");
			rul.Add("equip_");
			rul.Add("hero_");
			rul.Add("summon_");
			rul.Add("skill_");

			foreach (string add in rul)
			{
				if (stringToCheck.Contains(add))
				{
					tempString = add;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns true when the designation breaks a rule and false when it passes, showing one
		/// message box for the first rule broken. The empty check runs first, so a string of only
		/// spaces is reported as a missing designation rather than as a whitespace error.
		/// </summary>
		public bool CheckStringRules (string stringToCheck)
		{
			if (stringToCheck.Trim().Equals(""))
			{
				new ErrorHandling ("You cannot create a YRPG Object without a designation. Please enter a valid designation.", "Designation Error");
				return true;
			}

			else if (stringToCheck.Contains (" "))
			{
				new ErrorHandling ("You used a wrong string format for your YRPG Object. Please do not use special characters or whitespaces for a designation.", "Designation Error");
				return true;
			}

			else if (ContainsKeyword (stringToCheck))
			{
				new ErrorHandling ("You used the keyword '" + tempString + "', which is needed by YRPG Toolkit. Keywords are not allowed for designations of YRPG Objects", "Designation Errro");
				return true;
			}

			else return false;
		}
	}

	/// <summary>
	/// name, information and id are set only by the three-argument constructor; the other fields
	/// start empty, false or zero, and camera starts as a 36-element array.
	/// </summary>
	public class Events
	{
		public string name;
		public string information;
		public decimal id;
		public string fullID;

		public string getName()
		{
			return name;
		}

		public string main_Node = "";
		public string sub_Node = "";
		public int finished = 0;
		public List<string> eventCommands = new List<string>();
		public List<string> booleans = new List<string>();
		public bool deactivate_Menu = false;
		public float [] camera = new float[36];
		public bool openEvent = false;
		public bool battleEvent = false;

		public Events()
		{
		}

		public Events(string name, string information, decimal id)
		{
			this.name = name; 
			this.information = information;
			this.id = id;
		}
	}

	/// <summary>
	/// Lists file names in listBox7 and plays the selected one from the editor's pathSave folder;
	/// envi_Sound chooses the Sounds subfolder over Music and also decides which properties control
	/// gets updated.
	/// </summary>
	public class MusicForm : Form
	{
		Editor yrpg_ptr;
		public GroupBox musicPlayer;
		public ListBox listBox7;
		private Button stopButton;
		private Button playButton;
		private Button button1;
		private Label label1;
		private Label label2;
		public TrackBar trackBar1;
		/// <summary>
		/// engine is static, so all MusicForm instances share one player, and starting playback in
		/// one form stops playback started in another.
		/// </summary>
		public static ZPlay engine = new ZPlay();
		public bool envi_Sound = false;
		public bool map_Music = false;
		private IContainer components = null;

		/// <summary>
		/// The parameterless constructor leaves yrpg_ptr null, and the handlers that write to the
		/// editor check for that first.
		/// </summary>
		public MusicForm(Editor ptr)
		{
			yrpg_ptr = ptr;
			InitializeComponent();
			FormClosing += Form1_FormClosing;
		}

		public MusicForm()
		{
			InitializeComponent();
			FormClosing += Form1_FormClosing;
		}

		/// <summary>
		/// Cancelling the close and hiding the form instead keeps this instance and its list alive,
		/// so it can be shown again.
		/// </summary>
		void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.Visible = false;
			e.Cancel = true;
		}

		void Form2_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Stops any playback, applies the slider volume, opens the selected file and loops it. A
		/// FileNotFoundException from these calls is swallowed, so playback stays stopped.
		/// </summary>
		void playButton_Click(object sender, EventArgs e)
		{
			engine.StopPlayback();
			try
			{
				engine.StopPlayback();

				if (envi_Sound)
				{
					change_Volume();
					engine.OpenFile(yrpg_ptr.pathSave + "\\Sounds\\" + listBox7.SelectedItem, TStreamFormat.sfAutodetect);
					TStreamTime pos = new TStreamTime();
					TStreamTime length = new TStreamTime();
					engine.GetPosition(ref pos);
					TStreamInfo info = new TStreamInfo();
					engine.GetStreamInfo(ref info);
					// The stream length becomes the loop end, so the loop runs from the reported
					// position to the end of the file.
					length = info.Length;
					engine.PlayLoop(TTimeFormat.tfSecond, ref pos, TTimeFormat.tfSecond, ref length, 99, true);
				}

				else
				{
					change_Volume();
					engine.OpenFile(yrpg_ptr.pathSave + "\\Music\\" + listBox7.SelectedItem, TStreamFormat.sfAutodetect);
					TStreamTime pos = new TStreamTime();
					TStreamTime length = new TStreamTime();
					engine.GetPosition(ref pos);
					TStreamInfo info = new TStreamInfo();
					engine.GetStreamInfo(ref info);
					length = info.Length;
					engine.PlayLoop(TTimeFormat.tfSecond, ref pos, TTimeFormat.tfSecond, ref length, 99, true);
				}
			}

			catch (System.IO.FileNotFoundException)
			{
			}
		}

		void stopButton_Click(object sender, EventArgs e)
		{
			engine.StopPlayback();
		}

		/// <summary>
		/// Copies the selection into the properties window's music or environment-sound combo box.
		/// This happens only when the editor and its properties window exist and prop_On is true.
		/// </summary>
		void listBox7_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (yrpg_ptr != null)
				if (yrpg_ptr != null)
					if (yrpg_ptr.Editor_Map_Properties != null)
						if (yrpg_ptr.prop_On) 
			{
				if (!envi_Sound) yrpg_ptr.Editor_Map_Properties.music_comboBox.SelectedItem = listBox7.SelectedItem;
				else yrpg_ptr.Editor_Map_Properties.environmentSound_comboBox.SelectedItem = listBox7.SelectedItem;
			}
		}

		void button1_Click(object sender, EventArgs e)
		{
			this.Visible = false;
		}

		/// <summary>
		/// Double-clicking an entry plays it the same way as the PLAY button.
		/// </summary>
		void listBox7_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				engine.StopPlayback();

				if (envi_Sound)
				{
					change_Volume();
					engine.OpenFile(yrpg_ptr.pathSave + "\\Sounds\\" + listBox7.SelectedItem, TStreamFormat.sfAutodetect);
					TStreamTime pos = new TStreamTime();
					TStreamTime length = new TStreamTime();
					engine.GetPosition(ref pos);
					TStreamInfo info = new TStreamInfo();
					engine.GetStreamInfo(ref info);
					length = info.Length;
					engine.PlayLoop(TTimeFormat.tfSecond, ref pos, TTimeFormat.tfSecond, ref length, 99, true);
				}

				else
				{
					change_Volume();
					engine.OpenFile(yrpg_ptr.pathSave + "\\Music\\" + listBox7.SelectedItem, TStreamFormat.sfAutodetect);
					TStreamTime pos = new TStreamTime();
					TStreamTime length = new TStreamTime();
					engine.GetPosition(ref pos);
					TStreamInfo info = new TStreamInfo();
					engine.GetStreamInfo(ref info);
					length = info.Length;
					engine.PlayLoop(TTimeFormat.tfSecond, ref pos, TTimeFormat.tfSecond, ref length, 99, true);
				}
			}

			catch (System.IO.FileNotFoundException)
			{
			}
		}

		/// <summary>
		/// The slider runs from 0 to 100, and its value goes to both master-volume channels; for
		/// example, 60 sets left and right to 60 and the label to "60%".
		/// </summary>
		void change_Volume()
		{
			float vol = trackBar1.Value;
			engine.SetMasterVolume((int)vol, (int)vol);
			label1.Text = trackBar1.Value + "%";
		}

		/// <summary>
		/// Under the same conditions as the list selection, copies the value into the properties
		/// window's music or environment-sound volume field, then applies the volume as
		/// change_Volume does.
		/// </summary>
		void trackBar1_Scroll(object sender, EventArgs e)
		{
			if (yrpg_ptr != null)
				if (yrpg_ptr != null)
					if (yrpg_ptr.Editor_Map_Properties != null)
						if (yrpg_ptr.prop_On) 
			{
				if (envi_Sound) yrpg_ptr.Editor_Map_Properties.enviSoundVolume_numericUpDown.Value = trackBar1.Value;
				if (!envi_Sound) yrpg_ptr.Editor_Map_Properties.musicVolume_numericUpDown.Value = trackBar1.Value;
			}

			float vol = trackBar1.Value;
			engine.SetMasterVolume((int)vol, (int)vol);
			label1.Text = trackBar1.Value + "%";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the list and the PLAY, STOP and CLOSE buttons inside the group box, adds the
		/// vertical volume slider (0 to 100, starting at 100) and its labels, and wires their event
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.musicPlayer = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.listBox7 = new System.Windows.Forms.ListBox();
			this.stopButton = new System.Windows.Forms.Button();
			this.playButton = new System.Windows.Forms.Button();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.musicPlayer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// musicPlayer
			// 
			this.musicPlayer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.musicPlayer.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.musicPlayer.Controls.Add(this.button1);
			this.musicPlayer.Controls.Add(this.listBox7);
			this.musicPlayer.Controls.Add(this.stopButton);
			this.musicPlayer.Controls.Add(this.playButton);
			this.musicPlayer.Location = new System.Drawing.Point(7, 2);
			this.musicPlayer.Margin = new System.Windows.Forms.Padding(2);
			this.musicPlayer.Name = "musicPlayer";
			this.musicPlayer.Padding = new System.Windows.Forms.Padding(2);
			this.musicPlayer.Size = new System.Drawing.Size(358, 346);
			this.musicPlayer.TabIndex = 186;
			this.musicPlayer.TabStop = false;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Location = new System.Drawing.Point(249, 311);
			this.button1.Margin = new System.Windows.Forms.Padding(2);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(88, 21);
			this.button1.TabIndex = 4;
			this.button1.Text = "CLOSE";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// listBox7
			// 
			this.listBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBox7.FormattingEnabled = true;
			this.listBox7.Location = new System.Drawing.Point(20, 17);
			this.listBox7.Margin = new System.Windows.Forms.Padding(2);
			this.listBox7.Name = "listBox7";
			this.listBox7.ScrollAlwaysVisible = true;
			this.listBox7.Size = new System.Drawing.Size(317, 290);
			this.listBox7.TabIndex = 3;
			this.listBox7.SelectedIndexChanged += new System.EventHandler(this.listBox7_SelectedIndexChanged);
			this.listBox7.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox7_MouseDoubleClick);
			// 
			// stopButton
			// 
			this.stopButton.BackColor = System.Drawing.SystemColors.Control;
			this.stopButton.Location = new System.Drawing.Point(136, 311);
			this.stopButton.Margin = new System.Windows.Forms.Padding(2);
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(88, 21);
			this.stopButton.TabIndex = 2;
			this.stopButton.Text = "STOP";
			this.stopButton.UseVisualStyleBackColor = false;
			this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// playButton
			// 
			this.playButton.BackColor = System.Drawing.SystemColors.Control;
			this.playButton.Location = new System.Drawing.Point(20, 311);
			this.playButton.Margin = new System.Windows.Forms.Padding(2);
			this.playButton.Name = "playButton";
			this.playButton.Size = new System.Drawing.Size(90, 21);
			this.playButton.TabIndex = 1;
			this.playButton.Text = "PLAY";
			this.playButton.UseVisualStyleBackColor = false;
			this.playButton.Click += new System.EventHandler(this.playButton_Click);
			// 
			// trackBar1
			// 
			this.trackBar1.LargeChange = 10;
			this.trackBar1.Location = new System.Drawing.Point(378, 19);
			this.trackBar1.Maximum = 100;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBar1.Size = new System.Drawing.Size(45, 315);
			this.trackBar1.TabIndex = 187;
			this.trackBar1.TickFrequency = 5;
			this.trackBar1.Value = 100;
			this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(374, 333);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 13);
			this.label1.TabIndex = 188;
			this.label1.Text = "100 %";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(369, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 13);
			this.label2.TabIndex = 189;
			this.label2.Text = "Volume";
			// 
			// Form2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(421, 352);
			this.ControlBox = false;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.trackBar1);
			this.Controls.Add(this.musicPlayer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Music Player";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.Form2_Load);
			this.musicPlayer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
