/*
 * Shows a Windows Forms dialog that gathers world-generation settings, either from numeric
 * controls or from one of five fixed presets. It then closes and hands the settings back through
 * getter methods. Each numeric control's ValueChanged handler copies its value into a private int
 * field. Handlers for the four values that set event density also rerun checkRatio, which enables
 * or disables the custom Create button and shows either a warning or an OK message. Clicking a
 * label or a preset only swaps the text in the read-only description box and the picture in the
 * side preview. Either Create button sets the create flag and closes the form; the caller then
 * reads readyToGo and the getters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ConsoleApplication1
{
    /// <summary>
    /// The getters return the private int fields, not the control values. After a preset is
    /// applied, they return the preset numbers while the numeric controls still show whatever the
    /// user left there.
    /// </summary>
    public class gui : Form
    {
        private IContainer components;
        private Button button1;
        private Label mapWidthLabel;
        private NumericUpDown g_mapWidth;
        private NumericUpDown g_mapHeight;
        private Label mapHeightLabel;
        private GroupBox groupBox1;
        private PictureBox pictureBox1;
        private GroupBox groupBox2;
        private NumericUpDown g_fieldWidth;
        private Label fieldWidthLabel;
        private NumericUpDown g_fieldHeight;
        private Label fieldHeightLabel;
        private GroupBox groupBox3;
        private NumericUpDown g_sources;
        private Label sourcesLabel;
        private NumericUpDown g_levels;
        private Label levelsLabel;
        private NumericUpDown g_variety;
        private Label varietyLabel;
        private NumericUpDown g_cluster;
        private Label spaciousnessLabel;
        private PictureBox pictureBox;
        private GroupBox groupBox4;
        private TextBox description;
        private GroupBox groupBox5;
        private Label preset4label;
        private Label prest3label;
        private Label preset2label;
        private Label preset1label;
        private GroupBox Info;
        private Label preset5Label;
        private RadioButton radio5;
        private RadioButton radio4;
        private RadioButton radio3;
        private RadioButton radio2;
        private RadioButton radio1;
        private Button button2;

        /// <summary>
        /// Releases the designer container only when called with disposing true and the container
        /// exists, then lets Form release its own handles and child controls.
        /// </summary>
        protected override void  Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                    components.Dispose();
                }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. Each NumericUpDown gets its Value before its ValueChanged
        /// handler is attached, so no handler and no checkRatio runs during construction. The
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout pairs bracket the setup so ranges and
        /// layout are applied once, after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.mapWidthLabel = new System.Windows.Forms.Label();
            this.g_mapWidth = new System.Windows.Forms.NumericUpDown();
            this.g_mapHeight = new System.Windows.Forms.NumericUpDown();
            this.mapHeightLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.g_fieldWidth = new System.Windows.Forms.NumericUpDown();
            this.fieldWidthLabel = new System.Windows.Forms.Label();
            this.g_fieldHeight = new System.Windows.Forms.NumericUpDown();
            this.fieldHeightLabel = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.g_variety = new System.Windows.Forms.NumericUpDown();
            this.varietyLabel = new System.Windows.Forms.Label();
            this.g_cluster = new System.Windows.Forms.NumericUpDown();
            this.spaciousnessLabel = new System.Windows.Forms.Label();
            this.g_sources = new System.Windows.Forms.NumericUpDown();
            this.sourcesLabel = new System.Windows.Forms.Label();
            this.g_levels = new System.Windows.Forms.NumericUpDown();
            this.levelsLabel = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.description = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.radio5 = new System.Windows.Forms.RadioButton();
            this.radio4 = new System.Windows.Forms.RadioButton();
            this.radio3 = new System.Windows.Forms.RadioButton();
            this.radio2 = new System.Windows.Forms.RadioButton();
            this.radio1 = new System.Windows.Forms.RadioButton();
            this.preset5Label = new System.Windows.Forms.Label();
            this.preset4label = new System.Windows.Forms.Label();
            this.prest3label = new System.Windows.Forms.Label();
            this.preset2label = new System.Windows.Forms.Label();
            this.preset1label = new System.Windows.Forms.Label();
            this.Info = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.g_mapWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g_mapHeight)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g_fieldWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g_fieldHeight)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g_variety)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g_cluster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g_sources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g_levels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.Info.SuspendLayout();
            this.SuspendLayout();
            // button1
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Location = new System.Drawing.Point(218, 176);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(98, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "Create";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // mapWidthLabel
            this.mapWidthLabel.AutoSize = true;
            this.mapWidthLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mapWidthLabel.Location = new System.Drawing.Point(37, 19);
            this.mapWidthLabel.Name = "mapWidthLabel";
            this.mapWidthLabel.Size = new System.Drawing.Size(35, 13);
            this.mapWidthLabel.TabIndex = 2;
            this.mapWidthLabel.Text = "Width";
            this.mapWidthLabel.Click += new System.EventHandler(this.mapWidthLabel_Click);
            // g_mapWidth
            this.g_mapWidth.Location = new System.Drawing.Point(78, 19);
            this.g_mapWidth.Maximum = new decimal(new int[] {
            26,
            0,
            0,
            0});
            this.g_mapWidth.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.g_mapWidth.Name = "g_mapWidth";
            this.g_mapWidth.Size = new System.Drawing.Size(58, 20);
            this.g_mapWidth.TabIndex = 3;
            this.g_mapWidth.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.g_mapWidth.ValueChanged += new System.EventHandler(this.g_mapWidth_ValueChanged);
            // g_mapHeight
            this.g_mapHeight.Location = new System.Drawing.Point(78, 42);
            this.g_mapHeight.Maximum = new decimal(new int[] {
            26,
            0,
            0,
            0});
            this.g_mapHeight.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.g_mapHeight.Name = "g_mapHeight";
            this.g_mapHeight.Size = new System.Drawing.Size(58, 20);
            this.g_mapHeight.TabIndex = 5;
            this.g_mapHeight.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.g_mapHeight.ValueChanged += new System.EventHandler(this.g_mapHeight_ValueChanged);
            // mapHeightLabel
            this.mapHeightLabel.AutoSize = true;
            this.mapHeightLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mapHeightLabel.Location = new System.Drawing.Point(34, 42);
            this.mapHeightLabel.Name = "mapHeightLabel";
            this.mapHeightLabel.Size = new System.Drawing.Size(38, 13);
            this.mapHeightLabel.TabIndex = 4;
            this.mapHeightLabel.Text = "Height";
            this.mapHeightLabel.Click += new System.EventHandler(this.mapHeightLabel_Click);
            // groupBox1
            this.groupBox1.Controls.Add(this.g_mapWidth);
            this.groupBox1.Controls.Add(this.mapWidthLabel);
            this.groupBox1.Controls.Add(this.g_mapHeight);
            this.groupBox1.Controls.Add(this.mapHeightLabel);
            this.groupBox1.Location = new System.Drawing.Point(8, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(159, 77);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Map Dimensions";
            // pictureBox1
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(31, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(295, 68);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // groupBox2
            this.groupBox2.Controls.Add(this.g_fieldWidth);
            this.groupBox2.Controls.Add(this.fieldWidthLabel);
            this.groupBox2.Controls.Add(this.g_fieldHeight);
            this.groupBox2.Controls.Add(this.fieldHeightLabel);
            this.groupBox2.Location = new System.Drawing.Point(8, 128);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(159, 77);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Field Dimensions";
            // g_fieldWidth
            this.g_fieldWidth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.g_fieldWidth.Location = new System.Drawing.Point(78, 19);
            this.g_fieldWidth.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.g_fieldWidth.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.g_fieldWidth.Name = "g_fieldWidth";
            this.g_fieldWidth.Size = new System.Drawing.Size(58, 20);
            this.g_fieldWidth.TabIndex = 3;
            this.g_fieldWidth.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.g_fieldWidth.ValueChanged += new System.EventHandler(this.g_fieldWidth_ValueChanged);
            // fieldWidthLabel
            this.fieldWidthLabel.AutoSize = true;
            this.fieldWidthLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fieldWidthLabel.Location = new System.Drawing.Point(37, 19);
            this.fieldWidthLabel.Name = "fieldWidthLabel";
            this.fieldWidthLabel.Size = new System.Drawing.Size(35, 13);
            this.fieldWidthLabel.TabIndex = 2;
            this.fieldWidthLabel.Text = "Width";
            this.fieldWidthLabel.Click += new System.EventHandler(this.fieldWidthLabel_Click);
            // g_fieldHeight
            this.g_fieldHeight.Location = new System.Drawing.Point(78, 42);
            this.g_fieldHeight.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.g_fieldHeight.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.g_fieldHeight.Name = "g_fieldHeight";
            this.g_fieldHeight.Size = new System.Drawing.Size(58, 20);
            this.g_fieldHeight.TabIndex = 5;
            this.g_fieldHeight.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.g_fieldHeight.ValueChanged += new System.EventHandler(this.g_fieldHeight_ValueChanged);
            // fieldHeightLabel
            this.fieldHeightLabel.AutoSize = true;
            this.fieldHeightLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fieldHeightLabel.Location = new System.Drawing.Point(34, 42);
            this.fieldHeightLabel.Name = "fieldHeightLabel";
            this.fieldHeightLabel.Size = new System.Drawing.Size(38, 13);
            this.fieldHeightLabel.TabIndex = 4;
            this.fieldHeightLabel.Text = "Height";
            this.fieldHeightLabel.Click += new System.EventHandler(this.fieldHeightLabel_Click);
            // groupBox3
            this.groupBox3.Controls.Add(this.g_variety);
            this.groupBox3.Controls.Add(this.varietyLabel);
            this.groupBox3.Controls.Add(this.g_cluster);
            this.groupBox3.Controls.Add(this.spaciousnessLabel);
            this.groupBox3.Controls.Add(this.g_sources);
            this.groupBox3.Controls.Add(this.sourcesLabel);
            this.groupBox3.Controls.Add(this.g_levels);
            this.groupBox3.Controls.Add(this.levelsLabel);
            this.groupBox3.Location = new System.Drawing.Point(187, 32);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(159, 123);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "World Content";
            // g_variety
            this.g_variety.Location = new System.Drawing.Point(78, 92);
            this.g_variety.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.g_variety.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.g_variety.Name = "g_variety";
            this.g_variety.Size = new System.Drawing.Size(58, 20);
            this.g_variety.TabIndex = 3;
            this.g_variety.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.g_variety.ValueChanged += new System.EventHandler(this.g_variety_ValueChanged);
            // varietyLabel
            this.varietyLabel.AutoSize = true;
            this.varietyLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.varietyLabel.Location = new System.Drawing.Point(36, 92);
            this.varietyLabel.Name = "varietyLabel";
            this.varietyLabel.Size = new System.Drawing.Size(39, 13);
            this.varietyLabel.TabIndex = 2;
            this.varietyLabel.Text = "Variety";
            this.varietyLabel.Click += new System.EventHandler(this.varietyLabel_Click);
            // g_cluster
            this.g_cluster.Location = new System.Drawing.Point(78, 67);
            this.g_cluster.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.g_cluster.Name = "g_cluster";
            this.g_cluster.Size = new System.Drawing.Size(58, 20);
            this.g_cluster.TabIndex = 7;
            this.g_cluster.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.g_cluster.ValueChanged += new System.EventHandler(this.g_cluster_ValueChanged);
            // spaciousnessLabel
            this.spaciousnessLabel.AutoSize = true;
            this.spaciousnessLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.spaciousnessLabel.Location = new System.Drawing.Point(3, 67);
            this.spaciousnessLabel.Name = "spaciousnessLabel";
            this.spaciousnessLabel.Size = new System.Drawing.Size(73, 13);
            this.spaciousnessLabel.TabIndex = 6;
            this.spaciousnessLabel.Text = "Spaciousness";
            this.spaciousnessLabel.Click += new System.EventHandler(this.spaciousnessLabel_Click);
            // g_sources
            this.g_sources.Location = new System.Drawing.Point(78, 42);
            this.g_sources.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.g_sources.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.g_sources.Name = "g_sources";
            this.g_sources.Size = new System.Drawing.Size(58, 20);
            this.g_sources.TabIndex = 3;
            this.g_sources.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.g_sources.ValueChanged += new System.EventHandler(this.g_sources_ValueChanged);
            // sourcesLabel
            this.sourcesLabel.AutoSize = true;
            this.sourcesLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sourcesLabel.Location = new System.Drawing.Point(28, 42);
            this.sourcesLabel.Name = "sourcesLabel";
            this.sourcesLabel.Size = new System.Drawing.Size(46, 13);
            this.sourcesLabel.TabIndex = 2;
            this.sourcesLabel.Text = "Sources";
            this.sourcesLabel.Click += new System.EventHandler(this.sourcesLabel_Click);
            // g_levels
            this.g_levels.Location = new System.Drawing.Point(78, 17);
            this.g_levels.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.g_levels.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.g_levels.Name = "g_levels";
            this.g_levels.Size = new System.Drawing.Size(58, 20);
            this.g_levels.TabIndex = 5;
            this.g_levels.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.g_levels.ValueChanged += new System.EventHandler(this.g_levels_ValueChanged);
            // levelsLabel
            this.levelsLabel.AutoSize = true;
            this.levelsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.levelsLabel.Location = new System.Drawing.Point(37, 17);
            this.levelsLabel.Name = "levelsLabel";
            this.levelsLabel.Size = new System.Drawing.Size(38, 13);
            this.levelsLabel.TabIndex = 4;
            this.levelsLabel.Text = "Levels";
            this.levelsLabel.Click += new System.EventHandler(this.levelsLabel_Click);
            // pictureBox
            this.pictureBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Location = new System.Drawing.Point(369, 23);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(210, 150);
            this.pictureBox.TabIndex = 20;
            this.pictureBox.TabStop = false;
            // groupBox4
            this.groupBox4.Controls.Add(this.groupBox3);
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add(this.groupBox1);
            this.groupBox4.Controls.Add(this.button1);
            this.groupBox4.Location = new System.Drawing.Point(3, 202);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(352, 218);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Custom Configuration";
            this.groupBox4.Enter += new System.EventHandler(this.groupBox4_Enter);
            // description
            this.description.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.description.Cursor = System.Windows.Forms.Cursors.Default;
            this.description.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.description.Location = new System.Drawing.Point(12, 19);
            this.description.Multiline = true;
            this.description.Name = "description";
            this.description.ReadOnly = true;
            this.description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.description.Size = new System.Drawing.Size(184, 193);
            this.description.TabIndex = 23;
            // groupBox5
            this.groupBox5.Controls.Add(this.button2);
            this.groupBox5.Controls.Add(this.radio5);
            this.groupBox5.Controls.Add(this.radio4);
            this.groupBox5.Controls.Add(this.radio3);
            this.groupBox5.Controls.Add(this.radio2);
            this.groupBox5.Controls.Add(this.radio1);
            this.groupBox5.Controls.Add(this.preset5Label);
            this.groupBox5.Controls.Add(this.preset4label);
            this.groupBox5.Controls.Add(this.prest3label);
            this.groupBox5.Controls.Add(this.preset2label);
            this.groupBox5.Controls.Add(this.preset1label);
            this.groupBox5.Location = new System.Drawing.Point(3, 80);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(352, 116);
            this.groupBox5.TabIndex = 24;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Preset Configurations";
            // button2
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Location = new System.Drawing.Point(218, 73);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(98, 25);
            this.button2.TabIndex = 16;
            this.button2.Text = "Create";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // radio5
            this.radio5.AutoSize = true;
            this.radio5.Location = new System.Drawing.Point(230, 30);
            this.radio5.Name = "radio5";
            this.radio5.Size = new System.Drawing.Size(14, 13);
            this.radio5.TabIndex = 10;
            this.radio5.TabStop = true;
            this.radio5.UseVisualStyleBackColor = true;
            this.radio5.CheckedChanged += new System.EventHandler(this.radio5_CheckedChanged);
            // radio4
            this.radio4.AutoSize = true;
            this.radio4.Location = new System.Drawing.Point(132, 73);
            this.radio4.Name = "radio4";
            this.radio4.Size = new System.Drawing.Size(14, 13);
            this.radio4.TabIndex = 9;
            this.radio4.TabStop = true;
            this.radio4.UseVisualStyleBackColor = true;
            this.radio4.CheckedChanged += new System.EventHandler(this.radio4_CheckedChanged);
            // radio3
            this.radio3.AutoSize = true;
            this.radio3.Location = new System.Drawing.Point(132, 30);
            this.radio3.Name = "radio3";
            this.radio3.Size = new System.Drawing.Size(14, 13);
            this.radio3.TabIndex = 8;
            this.radio3.TabStop = true;
            this.radio3.UseVisualStyleBackColor = true;
            this.radio3.CheckedChanged += new System.EventHandler(this.radio3_CheckedChanged);
            // radio2
            this.radio2.AutoSize = true;
            this.radio2.Location = new System.Drawing.Point(20, 73);
            this.radio2.Name = "radio2";
            this.radio2.Size = new System.Drawing.Size(14, 13);
            this.radio2.TabIndex = 7;
            this.radio2.TabStop = true;
            this.radio2.UseVisualStyleBackColor = true;
            this.radio2.CheckedChanged += new System.EventHandler(this.radio2_CheckedChanged);
            // radio1
            this.radio1.AutoSize = true;
            this.radio1.Location = new System.Drawing.Point(20, 30);
            this.radio1.Name = "radio1";
            this.radio1.Size = new System.Drawing.Size(14, 13);
            this.radio1.TabIndex = 6;
            this.radio1.TabStop = true;
            this.radio1.UseVisualStyleBackColor = true;
            this.radio1.CheckedChanged += new System.EventHandler(this.radio1_CheckedChanged);
            // preset5Label
            this.preset5Label.AutoSize = true;
            this.preset5Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.preset5Label.Location = new System.Drawing.Point(245, 30);
            this.preset5Label.Name = "preset5Label";
            this.preset5Label.Size = new System.Drawing.Size(46, 13);
            this.preset5Label.TabIndex = 4;
            this.preset5Label.Text = "Preset 5";
            this.preset5Label.Click += new System.EventHandler(this.preset5Label_Click);
            // preset4label
            this.preset4label.AutoSize = true;
            this.preset4label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.preset4label.Location = new System.Drawing.Point(148, 73);
            this.preset4label.Name = "preset4label";
            this.preset4label.Size = new System.Drawing.Size(46, 13);
            this.preset4label.TabIndex = 3;
            this.preset4label.Text = "Preset 4";
            this.preset4label.Click += new System.EventHandler(this.preset4label_Click);
            // prest3label
            this.prest3label.AutoSize = true;
            this.prest3label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.prest3label.Location = new System.Drawing.Point(148, 30);
            this.prest3label.Name = "prest3label";
            this.prest3label.Size = new System.Drawing.Size(46, 13);
            this.prest3label.TabIndex = 2;
            this.prest3label.Text = "Preset 3";
            this.prest3label.Click += new System.EventHandler(this.prest3label_Click);
            // preset2label
            this.preset2label.AutoSize = true;
            this.preset2label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.preset2label.Location = new System.Drawing.Point(34, 73);
            this.preset2label.Name = "preset2label";
            this.preset2label.Size = new System.Drawing.Size(46, 13);
            this.preset2label.TabIndex = 1;
            this.preset2label.Text = "Preset 2";
            this.preset2label.Click += new System.EventHandler(this.preset2label_Click);
            // preset1label
            this.preset1label.AutoSize = true;
            this.preset1label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.preset1label.Location = new System.Drawing.Point(34, 30);
            this.preset1label.Name = "preset1label";
            this.preset1label.Size = new System.Drawing.Size(46, 13);
            this.preset1label.TabIndex = 0;
            this.preset1label.Text = "Preset 1";
            this.preset1label.Click += new System.EventHandler(this.preset1label_Click);
            // Info
            this.Info.Controls.Add(this.description);
            this.Info.Location = new System.Drawing.Point(369, 193);
            this.Info.Name = "Info";
            this.Info.Size = new System.Drawing.Size(210, 218);
            this.Info.TabIndex = 25;
            this.Info.TabStop = false;
            this.Info.Text = "Info";
            // gui
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 423);
            this.Controls.Add(this.Info);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.pictureBox1);
            this.Name = "gui";
            this.Text = "Random Terrain";
            ((System.ComponentModel.ISupportInitialize)(this.g_mapWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g_mapHeight)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g_fieldWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g_fieldHeight)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g_variety)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g_cluster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g_sources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g_levels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.Info.ResumeLayout(false);
            this.Info.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// These must start at the same numbers as the initial control Values (6, 4, 7, 5, 1, 3),
        /// because the ValueChanged handlers do not run at startup. If the two differ, the getters
        /// disagree with what the form shows until the user touches that control.
        /// </summary>
        private int mapWidth = 6, mapHeight = 4, fieldWidth = 7, fieldHeight = 5, eventsPerLevel = 1, totalGameLevels = 3;
        /// <summary>
        /// Matches the initial g_cluster value. That control sets no Minimum, so it takes the
        /// NumericUpDown default of 0, giving a range of 0 to 4.
        /// </summary>
        private int cluster = 2;
        /// <summary>
        /// Matches the initial g_variety value; that control allows 1 to 3.
        /// </summary>
        private int totalGameObstacles = 3;
        /// <summary>
        /// Stays 0 until a preset radio button's handler runs, then holds 1 to 5. button2_Click
        /// acts only on those five values; for any other value it leaves the custom fields as they
        /// are.
        /// </summary>
        private int radioPressed;
        /// <summary>
        /// Set only by the two Create handlers. Closing the window any other way leaves it false.
        /// </summary>
        private bool create = false;

        /// <summary>
        /// button2 starts disabled because radioPressed is 0 until a preset radio button is
        /// checked. button1 starts as checkRatio sets it for the starting values; the welcome
        /// text then replaces its message. The images load from paths relative to the working
        /// directory, and PictureBox.Load throws if a file is missing.
        /// </summary>
        public gui()
        {
            // Must run first, because checkRatio and the Load calls below use the controls it
            // creates.
            this.InitializeComponent();
            // With the starting values, checkRatio compares (1 + 2) * 3 = 9 against 0.36 * 6 * 4 =
            // 8.64, so button1 begins disabled until the user changes a setting.
            this.checkRatio();
            this.description.Text = "Welcome to the Random Terrain game environment builder v1.0. " +
                Environment.NewLine + Environment.NewLine + "Select one of the preset configurations, or create your own by " +
                "changing the fields to the left. When you are done, press 'Create' and your environment will be " +
                "generated. The game will load automatically. " +
                Environment.NewLine + Environment.NewLine + "Please click one of the labels for more " +
                "information. Have fun.";
            this.pictureBox1.Load("images/title.png");
            this.pictureBox.Load("images/start.png");
            this.button2.Enabled = false;
         }

        /// <summary>
        /// Keeps whatever the numeric controls last wrote into the fields. create is set before
        /// Close so that readyToGo already returns true while the form's closing events run.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            create = true;
            Close();
        }
        /// <summary>
        /// Lets the caller tell a Create press apart from the user simply closing the window.
        /// </summary>
        public Boolean readyToGo()
        {
            return create;
        }

        /// <summary>
        /// Control ranges are 2 to 26 for map sizes, 5 to 16 for field sizes, 1 to 6 for levels and
        /// sources, 0 to 4 for cluster and 1 to 3 for variety. Presets assign their numbers
        /// directly, without going through the controls.
        /// </summary>
        public int getMapWidth()
        {
            return mapWidth;
        }
        public int getMapHeight()
        {
            return mapHeight;
        }
        public int getFieldWidth()
        {
            return fieldWidth;
        }
        public int getFieldHeight()
        {
            return fieldHeight;
        }
        public int getEventsPerLevel()
        {
            return eventsPerLevel;
        }
        public int getTotalGameLevels()
        {
            return totalGameLevels;
        }
        public int getTotalGameObstacles()
        {
            return totalGameObstacles;
        }
        public int getCluster()
        {
            return cluster;
        }
        /// <summary>
        /// Map height and width form the denominator of checkRatio, so each change rechecks the
        /// balance.
        /// </summary>
        private void g_mapHeight_ValueChanged(object sender, EventArgs e)
        {
            mapHeight = (int)g_mapHeight.Value;
            this.checkRatio();
        }

        private void g_mapWidth_ValueChanged(object sender, EventArgs e)
        {
            mapWidth = (int)g_mapWidth.Value;
            this.checkRatio();
        }

        /// <summary>
        /// Field sizes, cluster and variety are not part of checkRatio's formula, so these handlers
        /// store the value without rechecking.
        /// </summary>
        private void g_fieldWidth_ValueChanged(object sender, EventArgs e)
        {
            fieldWidth = (int)g_fieldWidth.Value;
        }

        private void g_fieldHeight_ValueChanged(object sender, EventArgs e)
        {
            fieldHeight = (int)g_fieldHeight.Value;
        }

        /// <summary>
        /// Sources and levels form the numerator of checkRatio, so each change rechecks the
        /// balance.
        /// </summary>
        private void g_sources_ValueChanged(object sender, EventArgs e)
        {
            eventsPerLevel = (int)g_sources.Value;
            this.checkRatio();
        }

        private void g_levels_ValueChanged(object sender, EventArgs e)
        {
            totalGameLevels = (int)g_levels.Value;
            this.checkRatio();
        }
        private void g_cluster_ValueChanged(object sender, EventArgs e)
        {
            cluster = (int)g_cluster.Value;
        }

        private void g_variety_ValueChanged(object sender, EventArgs e)
        {
            totalGameObstacles = (int)g_variety.Value;
        }
        /// <summary>
        /// Enables button1 only when (eventsPerLevel + 2) * totalGameLevels is at most 0.36 times
        /// the map's screen count; the comparison is done in double. Example: 2 sources and 2
        /// levels on a 5 x 5 map give 4 * 2 = 8 against 9.0, which passes; a third level gives 12,
        /// which fails. Every call also overwrites the description and the preview image, replacing
        /// any help text a label click put there.
        /// </summary>
        private void checkRatio() 
        {
            if (((eventsPerLevel +2) * totalGameLevels) > 0.36 * (mapHeight * mapWidth))
            {
                this.button1.Enabled = false;
              this.description.Text = "WARNING"+Environment.NewLine+Environment.NewLine+ "The events to screen ratio is too high. Please decrease one of the following values to better the balance: "
                    +Environment.NewLine+Environment.NewLine +"- Levels"+Environment.NewLine+"- Sources"
                    +Environment.NewLine+ Environment.NewLine +"Alternatively, try increasing one of these values:"
                    +Environment.NewLine + Environment.NewLine +"- Map Width"+Environment.NewLine+"- Map Height"
                    + Environment.NewLine + Environment.NewLine+ "Finding the right balance will require a little tweaking here and there.";
              this.pictureBox.Load("images/warning.png");
            }
            else 
            {
                this.description.Text = "Ready to generate" +Environment.NewLine+Environment.NewLine+ "The settings are at acceptable values. You can either continue tweaking or hit 'Create' to generate your world based on these containing values.";
                this.pictureBox.Load("images/ok.png");
                this.button1.Enabled = true;
            }

        }
        
        /// <summary>
        /// This help handler, like the others for the setting labels, changes only the description
        /// text and the preview image. No setting changes, so these can be clicked in any order.
        /// </summary>
        private void sourcesLabel_Click(object sender, EventArgs e)
        {
             this.description.Text="Sources"
                 +Environment.NewLine +Environment.NewLine+"Each level has one key that needs to be used on a lock."+
            "  Before the player can deactivate the lock, they have to uncover all of the sources for "+
"that level along with the key. The sources can be represented as non-player characters, message "+
"boards, pieces of a puzzle etc. - whatever you choose to render them as."+Environment.NewLine
+Environment.NewLine+" values: 1 - 6 ";
             this.pictureBox.Load("images/sources.png");
        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }

        private void mapWidthLabel_Click(object sender, EventArgs e)
        {
            this.description.Text = "Map Width" +Environment.NewLine +Environment.NewLine+"Select the number of screens across "+
"that your game world will consist of.  You can make the world really thin, really wide, or somewhere "+
"in between. The choice is yours." +Environment.NewLine+Environment.NewLine+" values: 2 - 26 ";
            this.pictureBox.Load("images/mapWidth.png");
        }

        private void fieldWidthLabel_Click(object sender, EventArgs e)
        {
            this.description.Text="Field Width" +Environment.NewLine+Environment.NewLine+"Decide the "+
"number of tiles you would like each play field to span. You can have a really broad game field in "+
"which to add long range combat, or a really narrow one to keep the field tight and emphasise exploration. "+
"Try different combinations to find teh layout that bestsuits your game design."+Environment.NewLine+Environment.NewLine
+" values: 5 -16 ";
            this.pictureBox.Load("images/fieldWidth.png");
        }

        private void mapHeightLabel_Click(object sender, EventArgs e)
        {
            this.description.Text = "Map Height" +Environment.NewLine+
Environment.NewLine+"Choose how many screens in height the game world is. You can go "+
"You may find that a value of 5 - 8 is best for most types of small top down RPGs. "+Environment.NewLine
+Environment.NewLine+" values: 2 - 26 ";
            this.pictureBox.Load("images/mapHeight.png");
        }

        private void fieldHeightLabel_Click(object sender, EventArgs e)
        {
            this.description.Text = "Field Height" +Environment.NewLine+Environment.NewLine+"Select "+
"how tall your play fields should be. You can make it very tall to require a lot of vertical scrolling - "+
"if you also make the map width and field width a low value, you can be sure the player is going up or "+
"down most of the time. This suits enemies that attack long distance from the end of the screen (like in "+
"Galaxian, for example)."+Environment.NewLine+Environment.NewLine+" values: 5 - 16 ";
            this.pictureBox.Load("images/fieldHeight.png");
        }

        private void levelsLabel_Click(object sender, EventArgs e)
        {
            this.description.Text ="Levels"+Environment.NewLine+Environment.NewLine+"Each level "+
"consists of a number of sources, plus a key event and a lock event. Completing a level means you can "+
"open doors to other part of the game. This is just one metaphor: you might show each key to be a "+
"switch, for example, which in turn deactives forcefields (the doors). The rendering and physics are up to you!" +Environment.NewLine+
Environment.NewLine+" values: 1 - 6 ";
            this.pictureBox.Load("images/levels.png");
        }

        private void spaciousnessLabel_Click(object sender, EventArgs e)
        {
            this.description.Text = "Spaciousness" +Environment.NewLine+Environment.NewLine+"Setting"+ 
" this to a high value means that most of the impassable tiles will be set around the perimeter of the play "+
"field. This leaves a lot of space for combat. selecting a value of 2 or 3 creates hiding areas from "+
"which you can ambush enemies. As we see in the picture - a high value also means little room for the player to move!"
            +Environment.NewLine+Environment.NewLine+ " values: 0 - 4 ";
            this.pictureBox.Load("images/spaciousness.png");
        }

        private void varietyLabel_Click(object sender, EventArgs e)
        {

            this.description.Text = "Variety" +Environment.NewLine+Environment.NewLine+"This is a "+
"purely aesthetic value that determines the gfx variety of the " +
" impassable tiles on the playfield. You might have trees, rocks, footpaths etc. when you come to "+
"render the XML file produced here. You might also write code that recognises bunches of tiles "+
"and creates one large graphic: eg 3 vertical water tiles could become an animated waterfall!" +Environment.NewLine
+Environment.NewLine+" values: 1 - 3 ";
            this.pictureBox.Load("images/variety.png");
        }

        /// <summary>
        /// Clicking a preset label only shows that preset's description. Unlike checking its radio
        /// button, it neither sets radioPressed nor enables button2.
        /// </summary>
        private void preset1label_Click(object sender, EventArgs e)
        {
            radio1media();
        }
        /// <summary>
        /// The numbers listed in each preset text are typed by hand. They must match the
        /// corresponding branch of button2_Click, which is where the values are actually applied.
        /// </summary>
        private void radio1media()
        {
            this.description.Text = "1. Very quick loading demonstration of core principles." +Environment.NewLine+Environment.NewLine+
"If this is your first time running Random Terrain, you may wish to try this preset first to get a "+
"basic idea of how each environmenmt is set out. This is a single level structure,demonstrating the "+
"relationship bewteen sources, the key, the lock, and the different coloured doors in the included flash "+
"rendering demo."+Environment.NewLine+Environment.NewLine+
"Map: 4 x 3"+Environment.NewLine+
"Field: 7 x 5"+Environment.NewLine+
"Levels: 1"+Environment.NewLine+
"Events: 2"+Environment.NewLine+
"Space: 4"+Environment.NewLine+
"Variety: 2";
            this.pictureBox.Load("images/preset1.png");
        }

        private void preset2label_Click(object sender, EventArgs e)
        {
            radio2media();
        }
        private void radio2media()
        {
            this.description.Text = "2. Medium size RPG environment, like Zelda" +Environment.NewLine+Environment.NewLine+
"This cfg can be a little slow to load, but it creates a good size world well populated with event "+
"tiles and some roaming space. Environments generated from this layout would be well suited to having "+
"sources disguised as surrounding obstacles, thus requiring the player to explore each 'suspicious' tile."
+Environment.NewLine+Environment.NewLine+"Map: 6 x 6"+Environment.NewLine+
"Field: 8 x 8"+Environment.NewLine+
"Levels: 2"+Environment.NewLine+
"Events: 3"+Environment.NewLine+
"Space: 2"+Environment.NewLine+
"Variety: 3";
            this.pictureBox.Load("images/preset2.png");
        }

        private void prest3label_Click(object sender, EventArgs e)
        {
            radio3media();
        }
        private void radio3media()
        {
            this.description.Text = "3. Small game world with large play fields densely populated" +Environment.NewLine+Environment.NewLine+
"This demonstartes how even a small map can seem expansive when each play field is packed with obstacles. "+
"This particular config's narrow pathways might lend itself to a chasing game, where the player can hide "+
"in the occassional caveat while the enemy passes by."+Environment.NewLine+Environment.NewLine+
"Map: 3 x 4"+Environment.NewLine+
"Field: 12 x 9"+Environment.NewLine+
"Levels: 2"+Environment.NewLine+
"Events: 1"+Environment.NewLine+
"Space: 1"+Environment.NewLine+
"Variety: 1";
            this.pictureBox.Load("images/preset3.png");
        }

        private void preset4label_Click(object sender, EventArgs e)
        {
            radio4media();
        }
        private void radio4media()
        {
            this.description.Text = "4. Tall play fields, stretched & clustered " +Environment.NewLine+Environment.NewLine+
"This config demonstartes how squashing the map can create an environment that feels best suited to a "+
"vertical space shooter like Galaxian or Xevious."+Environment.NewLine+Environment.NewLine+
"Map: 3 x 10"+Environment.NewLine+
"Field: 5 x 10"+Environment.NewLine+
"Levels: 2"+Environment.NewLine+
"Events: 3"+Environment.NewLine+
"Space: 1"+Environment.NewLine+
"Variety: 1"+Environment.NewLine;
            this.pictureBox.Load("images/preset4.png");
        }

        private void preset5Label_Click(object sender, EventArgs e)
        {
            radio5media();
        }
        private void radio5media()
        {
            this.description.Text = "5. A huge, sprawling map with many levels & sources " +Environment.NewLine+Environment.NewLine+
"This is a gigantic level that demonstrtes the power of this application. A good game scenario to apply "+
"here might be a time challenge where the player has to unlock all levels as quickly as possible."+Environment.NewLine+Environment.NewLine+
"Map: 20 x 6"+Environment.NewLine+
"Field: 8 x 5"+Environment.NewLine+
"Levels: 5"+Environment.NewLine+
"Events: 6"+Environment.NewLine+
"Space: 4"+Environment.NewLine+
"Variety: 3"+Environment.NewLine;
            this.pictureBox.Load("images/preset5.png");
        }

        /// <summary>
        /// Overwrites the fields with the preset picked by radioPressed, replacing any custom
        /// values. It does not update the numeric controls and does not run checkRatio on these
        /// numbers; for preset 5 the formula would give (6 + 2) * 5 = 40 against 0.36 * 20 * 6 =
        /// 43.2. Close runs before the assignments, so the preset values reach the fields only
        /// after Close returns.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
            create = true;
            if (radioPressed == 1)
            {
                mapWidth = 4;
                mapHeight = 3;
                fieldWidth = 7;
                fieldHeight = 5;
                eventsPerLevel = 2;
                totalGameLevels = 1;
                cluster = 4;
                totalGameObstacles = 2;
            }
            else if (radioPressed == 2)
            {
                mapWidth = 6;
                mapHeight = 6;
                fieldWidth = 8;
                fieldHeight = 8;
                eventsPerLevel = 3;
                totalGameLevels = 2;
                cluster = 2;
                totalGameObstacles = 3;
            }
            else if (radioPressed == 3)
            {
                mapWidth = 3;
                mapHeight = 4;
                fieldWidth = 12;
                fieldHeight = 9;
                eventsPerLevel = 1;
                totalGameLevels = 2;
                cluster = 1;
                totalGameObstacles = 1;
            }
            else if (radioPressed == 4)
            {
                mapWidth = 3;
                mapHeight = 10;
                fieldWidth = 5;
                fieldHeight = 10;
                eventsPerLevel = 3;
                totalGameLevels = 2;
                cluster = 1;
                totalGameObstacles = 1;
            }
            else if (radioPressed == 5)
            {
                mapWidth = 20;
                mapHeight = 6;
                fieldWidth = 8;
                fieldHeight = 5;
                eventsPerLevel = 6;
                totalGameLevels = 5;
                cluster = 4;
                totalGameObstacles = 3;
            }
        }

        /// <summary>
        /// CheckedChanged fires when a button becomes unchecked as well as checked, and these
        /// handlers never test Checked. Moving between presets therefore runs two handlers, and
        /// radioPressed keeps the value from whichever runs last. Nothing here disables button2
        /// again once it is enabled.
        /// </summary>
        private void radio1_CheckedChanged(object sender, EventArgs e)
        {
            this.radio1media();
            this.radioPressed = 1;
            this.button2.Enabled = true;

        }

        private void radio2_CheckedChanged(object sender, EventArgs e)
        {
            this.radio2media();
            this.radioPressed = 2;
            this.button2.Enabled = true;
        }

        private void radio3_CheckedChanged(object sender, EventArgs e)
        {
            this.radio3media();
            this.radioPressed = 3;
            this.button2.Enabled = true;
        }

        private void radio4_CheckedChanged(object sender, EventArgs e)
        {
            this.radio4media();
            this.radioPressed = 4;
            this.button2.Enabled = true;
        }

        private void radio5_CheckedChanged(object sender, EventArgs e)
        {
            this.radio5media();
            this.radioPressed = 5;
            this.button2.Enabled = true;
        }



        }

    }
