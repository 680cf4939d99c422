/*
 * Shows sky texture files from the editor's Textures\Skymap folder as thumbnails in a tool window
 * and forwards sky changes to the owning Editor. The constructor and reloadTextureList fill
 * imageList1 and textureSky_listView in step, so each item's image index matches its image's
 * position in the list. Clicking a thumbnail sends its file name to Editor.setSkyTexture. The
 * buttons queue Editor sky methods through Scheduler, and the numeric boxes write skyScale and
 * skyLevel directly. Closing the window hides it, so the same instance and its loaded thumbnails
 * can be shown again.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using AcknexWrapper;
using VRPGText.Properties;

#endregion

namespace VRPGText
{
	/// <summary>
	/// Sky settings window.
	/// </summary>
	public class Editor_Sky : System.Windows.Forms.Form
	{
		/// <summary>
		/// Editor that receives every change made in this window; it also supplies the root path
		/// the texture folder is built from.
		/// </summary>
		private Editor yrpg_Ptr;
		private ImageList imageList1;
		private GroupBox groupBox1;
		private GroupBox groupBox9;
		private RadioButton PNG_radioButton;
		private RadioButton DDS_radioButton;
		private GroupBox groupBox4;
		private RadioButton texture128x128_radioButton;
		private RadioButton texture96x96_radioButton;
		private RadioButton texture64x64_radioButton;
		private RadioButton texture32x32_radioButton;
		public CheckBox hideSky_checkBox;
		private Button assignTexture_Button;
		public ListView textureSky_listView;
		private CheckBox checkBox1;
		private GroupBox groupBox2;
		private Button horizontDOWN_Button;
		private Button horizontUP_Button;
		private RadioButton BMP_RadioButton;
		private RadioButton TGA_RadioButton;
		private GroupBox groupBox3;
		private Label label1;
		private NumericUpDown scale_NumericUpDown;
		private Button scaleDOWN_Button;
		private Button scaleUP_Button;
		private Label label2;
		private NumericUpDown horizont_NumericUpDown;
		/// <summary>
		/// Next image index for the PNG listing; the constructor starts it at 0 and the PNG branch
		/// of reloadTextureList resets it to 0.
		/// </summary>
		private int i = 0;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		public Editor_Sky(Editor yrpg_Ptr)
		{
			InitializeComponent();

			this.yrpg_Ptr = yrpg_Ptr;

			// get the file names...
			string[] files = Editor.listFiles(yrpg_Ptr.returnPath()+"\\Textures\\Skymap\\", "*.png");
			// The designer sets 16x16, so this raises the size to 128x128 to match the View Size
			// option that starts checked.
			imageList1.ImageSize = new System.Drawing.Size(128,128);

			// draw pictures...
			foreach (string path in files)
			{
				// The image key is the running index as a string, and the same index is passed to
				// the list item below, so the nth file's item shows the nth image.
				imageList1.Images.Add(this.i.ToString(), System.Drawing.Image.FromFile(path.Replace('\\', '/')));

				// Create new ListViewItem.
				textureSky_listView.Items.Add(path.Substring(path.LastIndexOf('\\') + 1, path.Length - path.LastIndexOf('\\') - 1), this.i);

				// increment icon count
				this.i++;
			} 
			

			// Without this handler, closing would dispose the form; Form1_FormClosing cancels the
			// close and hides instead.
			this.FormClosing += new FormClosingEventHandler( Form1_FormClosing );
		}

		/// <summary>
		/// Clears both lists and re-reads the Skymap folder for the format whose radio button is
		/// checked; PNG is the default, and the other format buttons start hidden.
		/// </summary>
		private void reloadTextureList()
		{
			// Image.FromFile throws OutOfMemoryException for files GDI+ cannot decode; the catch
			// at the end swallows it and leaves only the items added before the failure.
			try
			{
				if(this.BMP_RadioButton.Checked)
				{
					this.imageList1.Images.Clear();
					this.textureSky_listView.Items.Clear();
					// LargeImageList refers to imageList1, set in the designer and again at the
					// end of each branch.
					this.textureSky_listView.LargeImageList.Images.Clear();

					int counter = 0;
					string[] files = System.IO.Directory.GetFiles(yrpg_Ptr.returnPath()+"\\Textures\\Skymap\\", "*.bmp");

					foreach (string path in files)
					{
						this.imageList1.Images.Add(counter.ToString(), System.Drawing.Image.FromFile(path));
						// The text is the part after the last backslash, e.g. "...\Skymap\day.bmp"
						// gives "day.bmp"; this text is what setSkyTexture later receives.
						this.textureSky_listView.Items.Add(path.Substring(path.LastIndexOf('\\') + 1, path.Length - path.LastIndexOf('\\') - 1), counter);
						
						counter++;
					} 

					counter = 0;
					foreach (string path in files)
					{
						this.textureSky_listView.Items.Add(path.Substring(path.LastIndexOf('\\') + 1, path.Length - path.LastIndexOf('\\') - 1), counter);
						
						counter++;
					}

					this.textureSky_listView.LargeImageList = this.imageList1;
				}
				else if(this.TGA_RadioButton.Checked)
				{
					this.imageList1.Images.Clear();
					this.textureSky_listView.Items.Clear();
					this.textureSky_listView.LargeImageList.Images.Clear();

					int counter = 0;
					string[] files = System.IO.Directory.GetFiles(yrpg_Ptr.returnPath()+"\\Textures\\Skymap\\", "*.tga");

					foreach (string path in files)
					{
						this.imageList1.Images.Add(counter.ToString(), System.Drawing.Image.FromFile(path));
						this.textureSky_listView.Items.Add(path.Substring(path.LastIndexOf('\\') + 1, path.Length - path.LastIndexOf('\\') - 1), counter);
						
						counter++;
					} 

					counter = 0;
					foreach (string path in files)
					{
						this.textureSky_listView.Items.Add(path.Substring(path.LastIndexOf('\\') + 1, path.Length - path.LastIndexOf('\\') - 1), counter);
						
						counter++;
					}

					this.textureSky_listView.LargeImageList = this.imageList1;
				}
				else if(this.PNG_radioButton.Checked)
				{
					imageList1.Images.Clear();
					this.textureSky_listView.Items.Clear();
					this.textureSky_listView.LargeImageList.Images.Clear();
					// Restarting at 0 keeps item indexes in line with the image list that was just
					// cleared.
					this.i = 0;

					string[] files = Editor.listFiles(yrpg_Ptr.returnPath()+"\\Textures\\Skymap\\", "*.png");
					foreach (string path in files)
					{
						// Files whose names end in "_n.png" are left out of the list.
						if (!path.EndsWith("_n.png"))
						{
							// Each image is stretched onto a 128x128 bitmap, so a 1024x512 source
							// loses its aspect ratio; the ImageList then scales it to its current
							// ImageSize, e.g. 32x32.
							System.Drawing.Bitmap bmp = new Bitmap(128, 128);
							using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp)) 
							{ 
								g.DrawImage(Image.FromFile(path.Replace('\\', '/')), 
									new Rectangle(0, 0, bmp.Width, bmp.Height)); 
							}
							// Added without a key, so the image sits at position i, the same index
							// the item below uses.
							imageList1.Images.Add(bmp);

							// Create new ListViewItem.
							textureSky_listView.Items.Add(path.Substring(path.LastIndexOf('\\') + 1, path.Length - path.LastIndexOf('\\') - 1), this.i);

							// increment icon count
							this.i++;
						}
					} 
				}
				else
				{
					// 50K
					byte[] byteTest = new byte[50000];

					this.imageList1.Images.Clear();
					this.textureSky_listView.Items.Clear();
					this.textureSky_listView.LargeImageList.Images.Clear();

					int counter = 0;
					string[] files = System.IO.Directory.GetFiles(yrpg_Ptr.returnPath()+"\\Textures\\Skymap\\", "*.dds");
					
					foreach (string path in files)
					{
						// Any failure for one file is swallowed, and counter advances only when an
						// image was added.
						try
						{
							using (Stream memstream = new MemoryStream())
							{
								this.imageList1.Images.Add(counter.ToString(), System.Drawing.Image.FromStream(memstream));
								counter++;
							}
						}
						catch (Exception) 
						{
						}
					} 

					counter = 0;
					foreach (string path in files)
					{
						this.textureSky_listView.Items.Add(path.Substring(path.LastIndexOf('\\') + 1, path.Length - path.LastIndexOf('\\') - 1), counter);
						
						counter++;
					}

					this.textureSky_listView.LargeImageList = this.imageList1;
				}
			}catch(OutOfMemoryException)
			{}
		}

		/// <summary>
		/// Hiding instead of closing keeps this instance usable, so the Editor can show it again
		/// without rebuilding the thumbnails.
		/// </summary>
		private void Form1_FormClosing( object sender, FormClosingEventArgs e )
		{
			e.Cancel = true;
			Hide();
		}

		/// <summary>
		/// CheckedChanged fires both when DDS gains and when it loses its check, so leaving DDS for
		/// PNG also reloads, taking the PNG branch.
		/// </summary>
		private void DDS_radioButton_CheckedChanged(object sender, EventArgs e)
		{
			this.reloadTextureList();
		}

		/// <summary>
		/// Empty, so a change to PNG reloads only through the DDS handler or a size change.
		/// </summary>
		private void PNG_radioButton_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Switching sizes raises CheckedChanged on both the old and the new button; the Checked
		/// guard lets only the newly selected one resize and reload, e.g. going from 128 to 32
		/// reloads once at 32x32.
		/// </summary>
		private void texture32x32_radioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (this.texture32x32_radioButton.Checked)
			{
				this.imageList1.ImageSize = new System.Drawing.Size(32,32);
				this.reloadTextureList();
			}
		}

		private void texture96x96_radioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (this.texture96x96_radioButton.Checked)
			{
				this.imageList1.ImageSize = new System.Drawing.Size(96,96);
				this.reloadTextureList();
			}
		}

		private void texture64x64_radioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (this.texture64x64_radioButton.Checked)
			{
				this.imageList1.ImageSize = new System.Drawing.Size(64,64);
				this.reloadTextureList();
			}
		}

		private void texture128x128_radioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (this.texture128x128_radioButton.Checked)
			{
				this.imageList1.ImageSize = new System.Drawing.Size(128,128);
				this.reloadTextureList();
			}
		}

		private void hideSky_checkBox_CheckedChanged(object sender, EventArgs e)
		{
			// The handler passes no checkbox state; it only queues Editor.sky_update through
			// Scheduler rather than calling it here.
			Scheduler.AddEventVoidThreadSafe(new EventVoid(this.yrpg_Ptr.sky_update));
		}

		private void assignTexture_Button_Click(object sender, EventArgs e)
		{
			Scheduler.AddEventVoidThreadSafe(new EventVoid(this.yrpg_Ptr.get_SkyTexture));
		}

		/// <summary>
		/// A click on empty space selects nothing, so the count check prevents indexing an empty
		/// selection; the item text is the file name with extension.
		/// </summary>
		private void textureSky_listView_Click(object sender, EventArgs e)
		{
			// set the image in the model panel
			if (textureSky_listView.SelectedItems.Count > 0)
				yrpg_Ptr.setSkyTexture(textureSky_listView.SelectedItems[0].Text);
		}

		/// <summary>
		/// The designer starts the form TopMost while this box starts unchecked, so the first check
		/// causes no visible change.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			if(this.checkBox1.Checked)
			{
				this.TopMost = true;
			}
			else
			{
				this.TopMost = false;
			}
		}

		private void horizontUP_Button_Click(object sender, EventArgs e)
		{
			// The up and down buttons queue Editor methods and do not change
			// horizont_NumericUpDown.
			Scheduler.AddEventVoidThreadSafe(new EventVoid(this.yrpg_Ptr.adjustSkyLevel));
		}

		private void horizontDOWN_Button_Click(object sender, EventArgs e)
		{
			Scheduler.AddEventVoidThreadSafe(new EventVoid(this.yrpg_Ptr.skyLevelDownMethod));
		}

		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void BMP_RadioButton_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void scaleUP_Button_Click(object sender, EventArgs e)
		{
			// Queued like the horizon buttons; scale_NumericUpDown is not updated from here.
			Scheduler.AddEventVoidThreadSafe(new EventVoid(this.yrpg_Ptr.skyScaleUpMethod));
		}

		private void scaleDOWN_Button_Click(object sender, EventArgs e)
		{
			Scheduler.AddEventVoidThreadSafe(new EventVoid(this.yrpg_Ptr.skyScaleDownMethod));
		}

		private void scale_NumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// Written straight to the Editor rather than through Scheduler; the designer limits
			// the value to 0.1–1.0 in steps of 0.1, starting at 1.
			this.yrpg_Ptr.skyScale = (double)this.scale_NumericUpDown.Value;
		}

		private void horizont_NumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// Also written directly; the designer range is 1–500, starting at 50.
			this.yrpg_Ptr.skyLevel = (double)this.horizont_NumericUpDown.Value;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns imageList1, so disposing it also releases the thumbnail list.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.textureSky_listView = new System.Windows.Forms.ListView();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.scale_NumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.scaleDOWN_Button = new System.Windows.Forms.Button();
			this.scaleUP_Button = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.horizont_NumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.horizontDOWN_Button = new System.Windows.Forms.Button();
			this.horizontUP_Button = new System.Windows.Forms.Button();
			this.assignTexture_Button = new System.Windows.Forms.Button();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.BMP_RadioButton = new System.Windows.Forms.RadioButton();
			this.TGA_RadioButton = new System.Windows.Forms.RadioButton();
			this.PNG_radioButton = new System.Windows.Forms.RadioButton();
			this.DDS_radioButton = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.texture128x128_radioButton = new System.Windows.Forms.RadioButton();
			this.texture96x96_radioButton = new System.Windows.Forms.RadioButton();
			this.texture64x64_radioButton = new System.Windows.Forms.RadioButton();
			this.texture32x32_radioButton = new System.Windows.Forms.RadioButton();
			this.hideSky_checkBox = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scale_NumericUpDown)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.horizont_NumericUpDown)).BeginInit();
			this.groupBox9.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// textureSky_listView
			// 
			this.textureSky_listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textureSky_listView.LargeImageList = this.imageList1;
			this.textureSky_listView.Location = new System.Drawing.Point(6, 185);
			this.textureSky_listView.MultiSelect = false;
			this.textureSky_listView.Name = "textureSky_listView";
			this.textureSky_listView.Size = new System.Drawing.Size(222, 381);
			this.textureSky_listView.TabIndex = 0;
			this.textureSky_listView.UseCompatibleStateImageBehavior = false;
			this.textureSky_listView.Click += new System.EventHandler(this.textureSky_listView_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.assignTexture_Button);
			this.groupBox1.Controls.Add(this.groupBox9);
			this.groupBox1.Controls.Add(this.textureSky_listView);
			this.groupBox1.Controls.Add(this.groupBox4);
			this.groupBox1.Location = new System.Drawing.Point(12, 21);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(234, 600);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Sky Textures";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.scale_NumericUpDown);
			this.groupBox3.Controls.Add(this.scaleDOWN_Button);
			this.groupBox3.Controls.Add(this.scaleUP_Button);
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(122, 17);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(106, 92);
			this.groupBox3.TabIndex = 17;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Sky Scale";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(1, 69);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Value";
			// 
			// scale_NumericUpDown
			// 
			this.scale_NumericUpDown.DecimalPlaces = 2;
			this.scale_NumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
			this.scale_NumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.scale_NumericUpDown.Location = new System.Drawing.Point(41, 66);
			this.scale_NumericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.scale_NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.scale_NumericUpDown.Name = "scale_NumericUpDown";
			this.scale_NumericUpDown.Size = new System.Drawing.Size(59, 18);
			this.scale_NumericUpDown.TabIndex = 2;
			this.scale_NumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.scale_NumericUpDown.ValueChanged += new System.EventHandler(this.scale_NumericUpDown_ValueChanged);
			// 
			// scaleDOWN_Button
			// 
			this.scaleDOWN_Button.BackgroundImage = global::VRPGText.Properties.Resources.Down_;
			this.scaleDOWN_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.scaleDOWN_Button.Location = new System.Drawing.Point(63, 13);
			this.scaleDOWN_Button.Name = "scaleDOWN_Button";
			this.scaleDOWN_Button.Size = new System.Drawing.Size(37, 40);
			this.scaleDOWN_Button.TabIndex = 1;
			this.scaleDOWN_Button.UseVisualStyleBackColor = true;
			this.scaleDOWN_Button.Click += new System.EventHandler(this.scaleDOWN_Button_Click);
			// 
			// scaleUP_Button
			// 
			this.scaleUP_Button.BackgroundImage = global::VRPGText.Properties.Resources.Up_;
			this.scaleUP_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.scaleUP_Button.Location = new System.Drawing.Point(10, 13);
			this.scaleUP_Button.Name = "scaleUP_Button";
			this.scaleUP_Button.Size = new System.Drawing.Size(37, 40);
			this.scaleUP_Button.TabIndex = 0;
			this.scaleUP_Button.UseVisualStyleBackColor = true;
			this.scaleUP_Button.Click += new System.EventHandler(this.scaleUP_Button_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.horizont_NumericUpDown);
			this.groupBox2.Controls.Add(this.horizontDOWN_Button);
			this.groupBox2.Controls.Add(this.horizontUP_Button);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(6, 19);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(110, 90);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Horizont Position";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 67);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Value";
			// 
			// horizont_NumericUpDown
			// 
			this.horizont_NumericUpDown.DecimalPlaces = 2;
			this.horizont_NumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
			this.horizont_NumericUpDown.Location = new System.Drawing.Point(45, 64);
			this.horizont_NumericUpDown.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.horizont_NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.horizont_NumericUpDown.Name = "horizont_NumericUpDown";
			this.horizont_NumericUpDown.Size = new System.Drawing.Size(59, 18);
			this.horizont_NumericUpDown.TabIndex = 4;
			this.horizont_NumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.horizont_NumericUpDown.ValueChanged += new System.EventHandler(this.horizont_NumericUpDown_ValueChanged);
			// 
			// horizontDOWN_Button
			// 
			this.horizontDOWN_Button.BackgroundImage = global::VRPGText.Properties.Resources.Down_;
			this.horizontDOWN_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.horizontDOWN_Button.Location = new System.Drawing.Point(67, 13);
			this.horizontDOWN_Button.Name = "horizontDOWN_Button";
			this.horizontDOWN_Button.Size = new System.Drawing.Size(37, 40);
			this.horizontDOWN_Button.TabIndex = 1;
			this.horizontDOWN_Button.UseVisualStyleBackColor = true;
			this.horizontDOWN_Button.Click += new System.EventHandler(this.horizontDOWN_Button_Click);
			// 
			// horizontUP_Button
			// 
			this.horizontUP_Button.BackgroundImage = global::VRPGText.Properties.Resources.Up_;
			this.horizontUP_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.horizontUP_Button.Location = new System.Drawing.Point(10, 13);
			this.horizontUP_Button.Name = "horizontUP_Button";
			this.horizontUP_Button.Size = new System.Drawing.Size(37, 40);
			this.horizontUP_Button.TabIndex = 0;
			this.horizontUP_Button.UseVisualStyleBackColor = true;
			this.horizontUP_Button.Click += new System.EventHandler(this.horizontUP_Button_Click);
			// 
			// assignTexture_Button
			// 
			this.assignTexture_Button.Location = new System.Drawing.Point(6, 572);
			this.assignTexture_Button.Name = "assignTexture_Button";
			this.assignTexture_Button.Size = new System.Drawing.Size(222, 21);
			this.assignTexture_Button.TabIndex = 18;
			this.assignTexture_Button.Text = "Assign Texture";
			this.assignTexture_Button.UseVisualStyleBackColor = true;
			this.assignTexture_Button.Click += new System.EventHandler(this.assignTexture_Button_Click);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.BMP_RadioButton);
			this.groupBox9.Controls.Add(this.TGA_RadioButton);
			this.groupBox9.Controls.Add(this.PNG_radioButton);
			this.groupBox9.Controls.Add(this.DDS_radioButton);
			this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox9.Location = new System.Drawing.Point(6, 147);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(222, 36);
			this.groupBox9.TabIndex = 16;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Format";
			// 
			// BMP_RadioButton
			// 
			this.BMP_RadioButton.AutoSize = true;
			this.BMP_RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
			this.BMP_RadioButton.Location = new System.Drawing.Point(168, 15);
			this.BMP_RadioButton.Name = "BMP_RadioButton";
			this.BMP_RadioButton.Size = new System.Drawing.Size(48, 17);
			this.BMP_RadioButton.TabIndex = 19;
			this.BMP_RadioButton.Text = "BMP";
			this.BMP_RadioButton.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.BMP_RadioButton.UseVisualStyleBackColor = true;
			this.BMP_RadioButton.Visible = false;
			this.BMP_RadioButton.CheckedChanged += new System.EventHandler(this.BMP_RadioButton_CheckedChanged);
			// 
			// TGA_RadioButton
			// 
			this.TGA_RadioButton.AutoSize = true;
			this.TGA_RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
			this.TGA_RadioButton.Location = new System.Drawing.Point(63, 15);
			this.TGA_RadioButton.Name = "TGA_RadioButton";
			this.TGA_RadioButton.Size = new System.Drawing.Size(45, 17);
			this.TGA_RadioButton.TabIndex = 18;
			this.TGA_RadioButton.Text = "TGA";
			this.TGA_RadioButton.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.TGA_RadioButton.UseVisualStyleBackColor = true;
			this.TGA_RadioButton.Visible = false;
			this.TGA_RadioButton.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// PNG_radioButton
			// 
			this.PNG_radioButton.AutoSize = true;
			this.PNG_radioButton.Checked = true;
			this.PNG_radioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
			this.PNG_radioButton.Location = new System.Drawing.Point(6, 15);
			this.PNG_radioButton.Name = "PNG_radioButton";
			this.PNG_radioButton.Size = new System.Drawing.Size(47, 17);
			this.PNG_radioButton.TabIndex = 17;
			this.PNG_radioButton.TabStop = true;
			this.PNG_radioButton.Text = "PNG";
			this.PNG_radioButton.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.PNG_radioButton.UseVisualStyleBackColor = true;
			this.PNG_radioButton.CheckedChanged += new System.EventHandler(this.PNG_radioButton_CheckedChanged);
			// 
			// DDS_radioButton
			// 
			this.DDS_radioButton.AutoSize = true;
			this.DDS_radioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
			this.DDS_radioButton.Location = new System.Drawing.Point(114, 15);
			this.DDS_radioButton.Name = "DDS_radioButton";
			this.DDS_radioButton.Size = new System.Drawing.Size(48, 17);
			this.DDS_radioButton.TabIndex = 16;
			this.DDS_radioButton.Text = "DDS";
			this.DDS_radioButton.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.DDS_radioButton.UseVisualStyleBackColor = true;
			this.DDS_radioButton.Visible = false;
			this.DDS_radioButton.CheckedChanged += new System.EventHandler(this.DDS_radioButton_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.texture128x128_radioButton);
			this.groupBox4.Controls.Add(this.texture96x96_radioButton);
			this.groupBox4.Controls.Add(this.texture64x64_radioButton);
			this.groupBox4.Controls.Add(this.texture32x32_radioButton);
			this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox4.Location = new System.Drawing.Point(6, 113);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(222, 34);
			this.groupBox4.TabIndex = 15;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "View Size";
			// 
			// texture128x128_radioButton
			// 
			this.texture128x128_radioButton.AutoSize = true;
			this.texture128x128_radioButton.Checked = true;
			this.texture128x128_radioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
			this.texture128x128_radioButton.Location = new System.Drawing.Point(176, 13);
			this.texture128x128_radioButton.Name = "texture128x128_radioButton";
			this.texture128x128_radioButton.Size = new System.Drawing.Size(31, 17);
			this.texture128x128_radioButton.TabIndex = 15;
			this.texture128x128_radioButton.TabStop = true;
			this.texture128x128_radioButton.Text = "4";
			this.texture128x128_radioButton.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.texture128x128_radioButton.UseVisualStyleBackColor = true;
			this.texture128x128_radioButton.CheckedChanged += new System.EventHandler(this.texture128x128_radioButton_CheckedChanged);
			// 
			// texture96x96_radioButton
			// 
			this.texture96x96_radioButton.AutoSize = true;
			this.texture96x96_radioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
			this.texture96x96_radioButton.Location = new System.Drawing.Point(66, 13);
			this.texture96x96_radioButton.Name = "texture96x96_radioButton";
			this.texture96x96_radioButton.Size = new System.Drawing.Size(31, 17);
			this.texture96x96_radioButton.TabIndex = 14;
			this.texture96x96_radioButton.Text = "2";
			this.texture96x96_radioButton.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.texture96x96_radioButton.UseVisualStyleBackColor = true;
			this.texture96x96_radioButton.CheckedChanged += new System.EventHandler(this.texture96x96_radioButton_CheckedChanged);
			// 
			// texture64x64_radioButton
			// 
			this.texture64x64_radioButton.AutoSize = true;
			this.texture64x64_radioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
			this.texture64x64_radioButton.Location = new System.Drawing.Point(121, 13);
			this.texture64x64_radioButton.Name = "texture64x64_radioButton";
			this.texture64x64_radioButton.Size = new System.Drawing.Size(31, 17);
			this.texture64x64_radioButton.TabIndex = 13;
			this.texture64x64_radioButton.Text = "3";
			this.texture64x64_radioButton.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.texture64x64_radioButton.UseVisualStyleBackColor = true;
			this.texture64x64_radioButton.CheckedChanged += new System.EventHandler(this.texture64x64_radioButton_CheckedChanged);
			// 
			// texture32x32_radioButton
			// 
			this.texture32x32_radioButton.AutoSize = true;
			this.texture32x32_radioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
			this.texture32x32_radioButton.Location = new System.Drawing.Point(11, 13);
			this.texture32x32_radioButton.Name = "texture32x32_radioButton";
			this.texture32x32_radioButton.Size = new System.Drawing.Size(31, 17);
			this.texture32x32_radioButton.TabIndex = 13;
			this.texture32x32_radioButton.Text = "1";
			this.texture32x32_radioButton.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.texture32x32_radioButton.UseVisualStyleBackColor = true;
			this.texture32x32_radioButton.CheckedChanged += new System.EventHandler(this.texture32x32_radioButton_CheckedChanged);
			// 
			// hideSky_checkBox
			// 
			this.hideSky_checkBox.AutoSize = true;
			this.hideSky_checkBox.Checked = true;
			this.hideSky_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.hideSky_checkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
			this.hideSky_checkBox.Location = new System.Drawing.Point(13, 5);
			this.hideSky_checkBox.Name = "hideSky_checkBox";
			this.hideSky_checkBox.Size = new System.Drawing.Size(59, 17);
			this.hideSky_checkBox.TabIndex = 17;
			this.hideSky_checkBox.Text = "No Sky";
			this.hideSky_checkBox.UseVisualStyleBackColor = true;
			this.hideSky_checkBox.CheckedChanged += new System.EventHandler(this.hideSky_checkBox_CheckedChanged);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(23, 646);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(92, 17);
			this.checkBox1.TabIndex = 2;
			this.checkBox1.Text = "Always on top";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// Editor_Sky
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(259, 625);
			this.Controls.Add(this.hideSky_checkBox);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Editor_Sky";
			this.Text = "Sky Settings";
			this.TopMost = true;
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scale_NumericUpDown)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.horizont_NumericUpDown)).EndInit();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
