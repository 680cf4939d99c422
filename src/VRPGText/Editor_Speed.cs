/*
 * Provides a tool window of numeric spinners for entity speeds (pan, push, lift) and map speeds
 * (movement, lift), each with a normal and a fast value. Each spinner's ValueChanged handler
 * copies the new value into a static field of Editor_Speed_Values and into the matching field of
 * the editor's YRPGMap_Options, so both follow the user's edits. The getters read the spinners
 * directly rather than the stored copies. Closing the window only hides it, so one instance keeps
 * its values for the life of the editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VRPGText {
    public class Editor_Speed : Form {
        /// <summary>
        /// Editor whose YRPGMap_Options receive each changed value; the handlers dereference it, so
        /// it must be set before a user edits any spinner.
        /// </summary>
        private Editor editor_ptr = null;

        public Editor_Speed(Editor_Speed_Values Editor_Speed_Values, Editor ptr)
        {
            // InitializeComponent creates the spinners and the checkbox, so it must run before the
            // getters or handlers touch them.
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(Form1_FormClosing);
            this.editor_ptr = ptr;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form and its spinner values alive; Hide lets the
            // owner show the same instance again instead of building a new one.
            e.Cancel = true;
            this.Hide();
        }

        public double getEntityMove()
        {
            return System.Convert.ToDouble(this.move.Value);
        }

        public double getEntityMoveFast()
        {
            return System.Convert.ToDouble(this.moveFast.Value);
        }

        public double getEntityPush()
        {
            return System.Convert.ToDouble(this.push.Value);
        }

        public double getEntityPushFast()
        {
            return System.Convert.ToDouble(this.pushFast.Value);
        }

        public double getEntityLift()
        {
            return System.Convert.ToDouble(this.lift.Value);
        }

        public double getEntityLiftFast()
        {
            return System.Convert.ToDouble(this.liftFast.Value);
        }

        public double getEntityPan()
        {
            return System.Convert.ToDouble(this.pan.Value);
        }

        public double getEntityLiftPanFast()
        {
            // Reads the fast pan spinner (R Key and Left Shift).
            return System.Convert.ToDouble(this.panFast.Value);
        }

        public double getEntityMapMove()
        {
            // Reads the map lift spinner (mLift), the same one whose handler writes map_lift.
            return System.Convert.ToDouble(this.mLift.Value);
        }

        private void pan_ValueChanged(object sender, EventArgs e)
        {
            // Each handler stores the new value in the shared static first, then copies that
            // static into the editor's options, so both hold the same number after every edit.
            Editor_Speed_Values.ent_Pan = System.Convert.ToDouble(this.pan.Value);
            editor_ptr.YRPGMap_Options.entity_pan = Editor_Speed_Values.ent_Pan;
        }

        private void panFast_ValueChanged(object sender, EventArgs e)
        {
            Editor_Speed_Values.ent_PanFast = System.Convert.ToDouble(this.panFast.Value);
            editor_ptr.YRPGMap_Options.entity_pan_fast = Editor_Speed_Values.ent_PanFast;
        }

        private void push_ValueChanged(object sender, EventArgs e)
        {
            Editor_Speed_Values.ent_Push = System.Convert.ToDouble(this.push.Value);
            // The push spinner feeds ent_Push and the options' entity_move field.
            editor_ptr.YRPGMap_Options.entity_move = Editor_Speed_Values.ent_Push;
        }

        private void pushFast_ValueChanged(object sender, EventArgs e)
        {
            Editor_Speed_Values.ent_PushFast = System.Convert.ToDouble(this.pushFast.Value);
            editor_ptr.YRPGMap_Options.entity_move_fast = Editor_Speed_Values.ent_PushFast;
        }

        private void lift_ValueChanged(object sender, EventArgs e)
        {
            Editor_Speed_Values.ent_Lift = System.Convert.ToDouble(this.lift.Value);
            editor_ptr.YRPGMap_Options.entity_lift = Editor_Speed_Values.ent_Lift;
        }

        private void liftFast_ValueChanged(object sender, EventArgs e)
        {
            Editor_Speed_Values.ent_LiftFast = System.Convert.ToDouble(this.liftFast.Value);
            editor_ptr.YRPGMap_Options.entity_lift_fast = Editor_Speed_Values.ent_LiftFast;
        }

        private void move_ValueChanged(object sender, EventArgs e)
        {
            Editor_Speed_Values.map_Move = System.Convert.ToDouble(this.move.Value);
            // The move spinner feeds map_Move and map_move; getEntityMove returns this same
            // spinner.
            editor_ptr.YRPGMap_Options.map_move = Editor_Speed_Values.map_Move;
        }

        private void moveFast_ValueChanged(object sender, EventArgs e)
        {
            Editor_Speed_Values.map_MoveFast = System.Convert.ToDouble(this.moveFast.Value);
            editor_ptr.YRPGMap_Options.map_move_fast = Editor_Speed_Values.map_MoveFast;
        }

        private void mLift_ValueChanged(object sender, EventArgs e)
        {
            Editor_Speed_Values.map_Lift = System.Convert.ToDouble(this.mLift.Value);
            editor_ptr.YRPGMap_Options.map_lift = Editor_Speed_Values.map_Lift;
        }

        private void mLiftFast_ValueChanged(object sender, EventArgs e)
        {
            Editor_Speed_Values.map_LiftFast = System.Convert.ToDouble(this.mLiftFast.Value);
            // Writes the options field spelled map_Lift_fast, with a capital L.
            editor_ptr.YRPGMap_Options.map_Lift_fast = Editor_Speed_Values.map_LiftFast;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The form starts TopMost while the box starts unchecked, so the first click (checking
            // it) leaves the window on top and the second click turns that off.
            if( this.checkBox1.Checked) {
                this.TopMost = true;
            } else {
                this.TopMost = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose; base.Dispose then
            // disposes the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.liftFast = new System.Windows.Forms.NumericUpDown();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.lift = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pushFast = new System.Windows.Forms.NumericUpDown();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.push = new System.Windows.Forms.NumericUpDown();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panFast = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pan = new System.Windows.Forms.NumericUpDown();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.mLiftFast = new System.Windows.Forms.NumericUpDown();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.mLift = new System.Windows.Forms.NumericUpDown();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.moveFast = new System.Windows.Forms.NumericUpDown();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.move = new System.Windows.Forms.NumericUpDown();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.liftFast)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lift)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pushFast)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.push)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panFast)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pan)).BeginInit();
            this.groupBox11.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mLiftFast)).BeginInit();
            this.groupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mLift)).BeginInit();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moveFast)).BeginInit();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.move)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox7);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.groupBox8);
            this.groupBox1.Location = new System.Drawing.Point(4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(345, 316);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Entity Speed";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.groupBox9);
            this.groupBox7.Controls.Add(this.groupBox10);
            this.groupBox7.Location = new System.Drawing.Point(6, 219);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(336, 94);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Lift Speed";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.liftFast);
            this.groupBox9.Location = new System.Drawing.Point(170, 17);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(161, 64);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "+/- and Right Shift";
            // 
            // liftFast
            // 
            this.liftFast.DecimalPlaces = 1;
            this.liftFast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.liftFast.Location = new System.Drawing.Point(19, 29);
            this.liftFast.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.liftFast.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.liftFast.Name = "liftFast";
            this.liftFast.Size = new System.Drawing.Size(120, 18);
            this.liftFast.TabIndex = 1;
            this.liftFast.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.liftFast.ValueChanged += new System.EventHandler(this.liftFast_ValueChanged);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.lift);
            this.groupBox10.Location = new System.Drawing.Point(6, 17);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(158, 64);
            this.groupBox10.TabIndex = 2;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "+/- Keys";
            // 
            // lift
            // 
            this.lift.DecimalPlaces = 1;
            this.lift.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.lift.Location = new System.Drawing.Point(18, 29);
            this.lift.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.lift.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.lift.Name = "lift";
            this.lift.Size = new System.Drawing.Size(120, 18);
            this.lift.TabIndex = 0;
            this.lift.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.lift.ValueChanged += new System.EventHandler(this.lift_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Location = new System.Drawing.Point(6, 119);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(336, 94);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Push Speed";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pushFast);
            this.groupBox3.Location = new System.Drawing.Point(170, 17);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(161, 64);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Arrow Keys and Right Shift";
            // 
            // pushFast
            // 
            this.pushFast.DecimalPlaces = 1;
            this.pushFast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.pushFast.Location = new System.Drawing.Point(19, 29);
            this.pushFast.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.pushFast.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.pushFast.Name = "pushFast";
            this.pushFast.Size = new System.Drawing.Size(120, 18);
            this.pushFast.TabIndex = 1;
            this.pushFast.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.pushFast.ValueChanged += new System.EventHandler(this.pushFast_ValueChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.push);
            this.groupBox6.Location = new System.Drawing.Point(6, 17);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(158, 64);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Arrow Keys";
            // 
            // push
            // 
            this.push.DecimalPlaces = 1;
            this.push.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.push.Location = new System.Drawing.Point(18, 29);
            this.push.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.push.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.push.Name = "push";
            this.push.Size = new System.Drawing.Size(120, 18);
            this.push.TabIndex = 0;
            this.push.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.push.ValueChanged += new System.EventHandler(this.push_ValueChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.groupBox5);
            this.groupBox8.Controls.Add(this.groupBox4);
            this.groupBox8.Location = new System.Drawing.Point(6, 19);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(336, 94);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Pan Speed";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.panFast);
            this.groupBox5.Location = new System.Drawing.Point(170, 17);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(161, 64);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "R Key and Left Shift";
            // 
            // panFast
            // 
            this.panFast.DecimalPlaces = 1;
            this.panFast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.panFast.Location = new System.Drawing.Point(19, 29);
            this.panFast.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.panFast.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.panFast.Name = "panFast";
            this.panFast.Size = new System.Drawing.Size(120, 18);
            this.panFast.TabIndex = 1;
            this.panFast.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.panFast.ValueChanged += new System.EventHandler(this.panFast_ValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pan);
            this.groupBox4.Location = new System.Drawing.Point(6, 17);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(158, 64);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "R Key";
            // 
            // pan
            // 
            this.pan.DecimalPlaces = 1;
            this.pan.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.pan.Location = new System.Drawing.Point(18, 29);
            this.pan.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.pan.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.pan.Name = "pan";
            this.pan.Size = new System.Drawing.Size(120, 18);
            this.pan.TabIndex = 0;
            this.pan.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.pan.ValueChanged += new System.EventHandler(this.pan_ValueChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.groupBox15);
            this.groupBox11.Controls.Add(this.groupBox12);
            this.groupBox11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox11.Location = new System.Drawing.Point(4, 334);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(345, 219);
            this.groupBox11.TabIndex = 3;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Map Speed";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.groupBox16);
            this.groupBox15.Controls.Add(this.groupBox17);
            this.groupBox15.Location = new System.Drawing.Point(6, 119);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(336, 94);
            this.groupBox15.TabIndex = 7;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Lift Speed";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.mLiftFast);
            this.groupBox16.Location = new System.Drawing.Point(169, 19);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(158, 64);
            this.groupBox16.TabIndex = 5;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Page Up/Down";
            // 
            // mLiftFast
            // 
            this.mLiftFast.DecimalPlaces = 1;
            this.mLiftFast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.mLiftFast.Location = new System.Drawing.Point(18, 29);
            this.mLiftFast.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.mLiftFast.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mLiftFast.Name = "mLiftFast";
            this.mLiftFast.Size = new System.Drawing.Size(120, 18);
            this.mLiftFast.TabIndex = 0;
            this.mLiftFast.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.mLiftFast.ValueChanged += new System.EventHandler(this.mLiftFast_ValueChanged);
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.mLift);
            this.groupBox17.Location = new System.Drawing.Point(6, 19);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(158, 64);
            this.groupBox17.TabIndex = 4;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Page Up/Down";
            // 
            // mLift
            // 
            this.mLift.DecimalPlaces = 1;
            this.mLift.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.mLift.Location = new System.Drawing.Point(18, 29);
            this.mLift.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.mLift.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mLift.Name = "mLift";
            this.mLift.Size = new System.Drawing.Size(120, 18);
            this.mLift.TabIndex = 0;
            this.mLift.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mLift.ValueChanged += new System.EventHandler(this.mLift_ValueChanged);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.groupBox13);
            this.groupBox12.Controls.Add(this.groupBox14);
            this.groupBox12.Location = new System.Drawing.Point(5, 19);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(336, 94);
            this.groupBox12.TabIndex = 6;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Movement Speed";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.moveFast);
            this.groupBox13.Location = new System.Drawing.Point(170, 19);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(161, 64);
            this.groupBox13.TabIndex = 5;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Arrow Keys and Right Shift";
            // 
            // moveFast
            // 
            this.moveFast.DecimalPlaces = 1;
            this.moveFast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.moveFast.Location = new System.Drawing.Point(19, 29);
            this.moveFast.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.moveFast.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.moveFast.Name = "moveFast";
            this.moveFast.Size = new System.Drawing.Size(120, 18);
            this.moveFast.TabIndex = 1;
            this.moveFast.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.moveFast.ValueChanged += new System.EventHandler(this.moveFast_ValueChanged);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.move);
            this.groupBox14.Location = new System.Drawing.Point(6, 19);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(158, 64);
            this.groupBox14.TabIndex = 4;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Arrow Keys";
            // 
            // move
            // 
            this.move.DecimalPlaces = 1;
            this.move.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.move.Location = new System.Drawing.Point(18, 29);
            this.move.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.move.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.move.Name = "move";
            this.move.Size = new System.Drawing.Size(120, 18);
            this.move.TabIndex = 0;
            this.move.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.move.ValueChanged += new System.EventHandler(this.move_ValueChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(4, 559);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(92, 17);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "Always on top";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // Editor_Speed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 579);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "Editor_Speed";
            this.Text = "Speed Settings";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.liftFast)).EndInit();
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lift)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pushFast)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.push)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panFast)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pan)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mLiftFast)).EndInit();
            this.groupBox17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mLift)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.moveFast)).EndInit();
            this.groupBox14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.move)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox9;
        /// <summary>
        /// Entity spinners (pan, push, lift and their fast forms) allow 0.5 to 25 in steps shown to
        /// one decimal place; normal ones start at 0.5, fast ones at 5.
        /// </summary>
        public System.Windows.Forms.NumericUpDown liftFast;
        private System.Windows.Forms.GroupBox groupBox10;
        public System.Windows.Forms.NumericUpDown lift;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.NumericUpDown pushFast;
        private System.Windows.Forms.GroupBox groupBox6;
        public System.Windows.Forms.NumericUpDown push;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.NumericUpDown panFast;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.NumericUpDown pan;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.GroupBox groupBox16;
        /// <summary>
        /// Map spinners allow 1 to 25 with one decimal place; mLift and move start at 5, mLiftFast
        /// and moveFast at 15.
        /// </summary>
        public System.Windows.Forms.NumericUpDown mLiftFast;
        private System.Windows.Forms.GroupBox groupBox17;
        public System.Windows.Forms.NumericUpDown mLift;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        public System.Windows.Forms.NumericUpDown moveFast;
        private System.Windows.Forms.GroupBox groupBox14;
        public System.Windows.Forms.NumericUpDown move;
        /// <summary>
        /// Toggles the form's TopMost through checkBox1_CheckedChanged.
        /// </summary>
        private CheckBox checkBox1;
    }
}
