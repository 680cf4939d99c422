/*
 * Lets the user pick a texture from the editor's image list and apply it as a numbered skin on the
 * editor's current temporary entity, or reload that entity. The constructor shares the editor's
 * image list with the list view. Closing is turned into hiding, so one instance can be shown
 * again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;



namespace VRPGText
{
    public class Editor_Entity_Custom_Skin : Form
    {
        Editor editor_Ptr = null;
        private ImageList listOfImages = null;
        private GroupBox groupBox1;
        private GroupBox groupBox9;
        private RadioButton BMP_RadioButton;
        private RadioButton TGA_RadioButton;
        private RadioButton PNG_radioButton;
        private RadioButton DDS_radioButton;
        public ListView textureSky_listView;
        private GroupBox skinNumber_groupBox;
        public Button assignTexture_Button;
        public Button originalTexture_button;
        private NumericUpDown skinNumber_numericUpDown;

        public Editor_Entity_Custom_Skin(Editor ptr)
        {
            editor_Ptr = ptr;
            InitializeComponent();
            // The list view draws its icons from the editor's own image list, so it shows whatever
            // that list holds.
            this.textureSky_listView.LargeImageList = editor_Ptr.imageList1;
            FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
        }

        void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding keeps this instance and its controls alive; the
            // editor window is re-enabled first so it accepts input again.
            e.Cancel = true;
            editor_Ptr.Enabled = true;
            this.Hide();

        }

        private void assignTexture_Button_Click(object sender, EventArgs e)
        {
            // With no entity or no selection the click does nothing; MultiSelect is off, so index
            // 0 is the one selected item.
            if (editor_Ptr.tempEntity != null && textureSky_listView.SelectedItems.Count > 0)
            {
                // The item's text is used as a key into the editor's bitmap dictionary, and the
                // skin number, limited to 1 through 50 by the control, is passed as a double.
                editor_Ptr.tempEntity.ent_setskin(editor_Ptr.BMAP_DICTIONARY[textureSky_listView.SelectedItems[0].Text], (double)skinNumber_numericUpDown.Value);
            }
        }

        private void Editor_Entity_Custom_Skin_Load(object sender, EventArgs e)
        {

        }
        private void originalTexture_button_Click(object sender, EventArgs e)
        {
            if (editor_Ptr.tempEntity != null)
            {
                editor_Ptr.tempEntity.ent_reload();
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.originalTexture_button = new System.Windows.Forms.Button();
            this.assignTexture_Button = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.BMP_RadioButton = new System.Windows.Forms.RadioButton();
            this.TGA_RadioButton = new System.Windows.Forms.RadioButton();
            this.PNG_radioButton = new System.Windows.Forms.RadioButton();
            this.DDS_radioButton = new System.Windows.Forms.RadioButton();
            this.textureSky_listView = new System.Windows.Forms.ListView();
            this.skinNumber_groupBox = new System.Windows.Forms.GroupBox();
            this.skinNumber_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.skinNumber_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinNumber_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.originalTexture_button);
            this.groupBox1.Controls.Add(this.assignTexture_Button);
            this.groupBox1.Controls.Add(this.groupBox9);
            this.groupBox1.Controls.Add(this.textureSky_listView);
            this.groupBox1.Controls.Add(this.skinNumber_groupBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(234, 541);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sky Textures";
            // 
            // originalTexture_button
            // 
            this.originalTexture_button.Location = new System.Drawing.Point(6, 512);
            this.originalTexture_button.Name = "originalTexture_button";
            this.originalTexture_button.Size = new System.Drawing.Size(222, 21);
            this.originalTexture_button.TabIndex = 19;
            this.originalTexture_button.Text = "Original Texture";
            this.originalTexture_button.UseVisualStyleBackColor = true;
            this.originalTexture_button.Click += new System.EventHandler(this.originalTexture_button_Click);
            // 
            // assignTexture_Button
            // 
            this.assignTexture_Button.Location = new System.Drawing.Point(6, 485);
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
            this.groupBox9.Location = new System.Drawing.Point(6, 61);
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
            // 
            // textureSky_listView
            // 
            this.textureSky_listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textureSky_listView.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.textureSky_listView.Location = new System.Drawing.Point(6, 100);
            this.textureSky_listView.MultiSelect = false;
            this.textureSky_listView.Name = "textureSky_listView";
            this.textureSky_listView.Size = new System.Drawing.Size(222, 381);
            this.textureSky_listView.TabIndex = 0;
            this.textureSky_listView.UseCompatibleStateImageBehavior = false;
            // 
            // skinNumber_groupBox
            // 
            this.skinNumber_groupBox.Controls.Add(this.skinNumber_numericUpDown);
            this.skinNumber_groupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.skinNumber_groupBox.Location = new System.Drawing.Point(6, 15);
            this.skinNumber_groupBox.Name = "skinNumber_groupBox";
            this.skinNumber_groupBox.Size = new System.Drawing.Size(222, 40);
            this.skinNumber_groupBox.TabIndex = 15;
            this.skinNumber_groupBox.TabStop = false;
            this.skinNumber_groupBox.Text = "Skin Number";
            // 
            // skinNumber_numericUpDown
            // 
            this.skinNumber_numericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.skinNumber_numericUpDown.Location = new System.Drawing.Point(59, 15);
            this.skinNumber_numericUpDown.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.skinNumber_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.skinNumber_numericUpDown.Name = "skinNumber_numericUpDown";
            this.skinNumber_numericUpDown.Size = new System.Drawing.Size(102, 18);
            this.skinNumber_numericUpDown.TabIndex = 0;
            this.skinNumber_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Editor_Entity_Custom_Skin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(258, 546);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Editor_Entity_Custom_Skin";
            this.Text = "Custom Skin";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Editor_Entity_Custom_Skin_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.skinNumber_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.skinNumber_numericUpDown)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }

}
