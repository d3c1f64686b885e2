/*
 * Sets up the accident-viewer controls (four GPS readout boxes, six sensor plot views, playback
 * buttons and speed setting) and the main window's left command column, selectors, activity
 * lights, status strip, timers and the form itself. Each control is given its position, size,
 * colours, fonts and resource images, and its events are attached to Form1 handler methods. The
 * method reads every control through its field, so each field must already hold a constructed
 * control, or the first access throws NullReferenceException. It ends by finishing batch
 * initialisation and resuming layout on each container, children before parents, so the form is
 * laid out once at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.ComponentModel;


namespace I_Safe_Config
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region InitializeComponent
        private void Initialize_Viewer_Page_And_Form()
        {
            // The resource manager is tied to typeof(Form1), so it reads the resources stored for
            // this form. It is used below for button images, the image-list stream and the window
            // icon. GetObject returns object, so every use casts. A key not found in the resources
            // gives null, which leaves that image or icon empty rather than throwing.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));

            // The RGB triple 255,128,0 is the shared foreground colour of the GPS boxes, sensor
            // views and playback controls. FromArgb with three values makes it fully opaque.
            this.groupBox16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            // The four GPS boxes form one row at y 644, each 148 wide. They sit at x 159, 310, 461
            // and 611, so 159+148=307 leaves a 3-pixel gap before 310, and 461+148=609 leaves a
            // 2-pixel gap before 611.
            this.groupBox16.Location = new System.Drawing.Point(611, 644);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(148, 46);
            // TabIndex 323 to 326 follows the boxes from left to right: Speed, Heading, Date,
            // Time. Tab moves through them in the same order in which they appear on screen.
            this.groupBox16.TabIndex = 326;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "GPS Time";
            // 
            // GPS_Time_TextBox
            // 
            this.GPS_Time_TextBox.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            // There is no border, and the back colour matches the group box. The value therefore
            // appears printed straight onto the box.
            this.GPS_Time_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // Dock Fill sizes the text box to the group box's display area. That is why the
            // Location and Size below match it: 148−2×3=142 wide, and 46−16−3=27 high, starting at
            // (3,16) under the caption.
            this.GPS_Time_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GPS_Time_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.GPS_Time_TextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.GPS_Time_TextBox.Location = new System.Drawing.Point(3, 16);
            // A single-line TextBox sets its own height from its font. Multiline lets Dock Fill
            // set the height instead.
            this.GPS_Time_TextBox.Multiline = true;
            this.GPS_Time_TextBox.Name = "GPS_Time_TextBox";
            // ReadOnly blocks typing, so the shown value changes only when code assigns Text.
            this.GPS_Time_TextBox.ReadOnly = true;
            this.GPS_Time_TextBox.Size = new System.Drawing.Size(142, 27);
            this.GPS_Time_TextBox.TabIndex = 0;
            // The value is centred horizontally inside the 142-pixel width.
            this.GPS_Time_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox17
            // 
            this.groupBox17.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBox17.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            // Adding the text box here makes the group box its parent. Its Location and Dock are
            // then measured inside the group box, not on the page.
            this.groupBox17.Controls.Add(this.GPS_Heading_TextBox);
            this.groupBox17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.groupBox17.Location = new System.Drawing.Point(310, 644);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(148, 46);
            this.groupBox17.TabIndex = 324;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "GPS Heading";
            // 
            // GPS_Heading_TextBox
            // 
            this.GPS_Heading_TextBox.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.GPS_Heading_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GPS_Heading_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GPS_Heading_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.GPS_Heading_TextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.GPS_Heading_TextBox.Location = new System.Drawing.Point(3, 16);
            this.GPS_Heading_TextBox.Multiline = true;
            this.GPS_Heading_TextBox.Name = "GPS_Heading_TextBox";
            this.GPS_Heading_TextBox.ReadOnly = true;
            this.GPS_Heading_TextBox.Size = new System.Drawing.Size(142, 27);
            this.GPS_Heading_TextBox.TabIndex = 0;
            this.GPS_Heading_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox18
            // 
            this.groupBox18.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBox18.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.groupBox18.Controls.Add(this.GPS_Date_TextBox);
            this.groupBox18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.groupBox18.Location = new System.Drawing.Point(461, 644);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(148, 46);
            this.groupBox18.TabIndex = 325;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "GPS Date";
            // 
            // GPS_Date_TextBox
            // 
            this.GPS_Date_TextBox.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.GPS_Date_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GPS_Date_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GPS_Date_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.GPS_Date_TextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.GPS_Date_TextBox.Location = new System.Drawing.Point(3, 16);
            this.GPS_Date_TextBox.Multiline = true;
            this.GPS_Date_TextBox.Name = "GPS_Date_TextBox";
            this.GPS_Date_TextBox.ReadOnly = true;
            this.GPS_Date_TextBox.Size = new System.Drawing.Size(142, 27);
            this.GPS_Date_TextBox.TabIndex = 0;
            this.GPS_Date_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox19
            // 
            this.groupBox19.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBox19.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.groupBox19.Controls.Add(this.GPS_Speed_TextBox);
            this.groupBox19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.groupBox19.Location = new System.Drawing.Point(159, 644);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(148, 46);
            this.groupBox19.TabIndex = 323;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "GPS Speed";
            // Only this GPS box uses compatible rendering, which draws its caption through GDI+
            // rather than GDI. Its text may therefore measure slightly differently from the other
            // three captions.
            this.groupBox19.UseCompatibleTextRendering = true;
            // 
            // GPS_Speed_TextBox
            // 
            this.GPS_Speed_TextBox.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.GPS_Speed_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GPS_Speed_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GPS_Speed_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.GPS_Speed_TextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.GPS_Speed_TextBox.Location = new System.Drawing.Point(3, 16);
            this.GPS_Speed_TextBox.Multiline = true;
            this.GPS_Speed_TextBox.Name = "GPS_Speed_TextBox";
            this.GPS_Speed_TextBox.ReadOnly = true;
            this.GPS_Speed_TextBox.Size = new System.Drawing.Size(142, 27);
            this.GPS_Speed_TextBox.TabIndex = 0;
            this.GPS_Speed_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PosotivelabelX
            // 
            this.PosotivelabelX.AutoSize = true;
            this.PosotivelabelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.PosotivelabelX.Location = new System.Drawing.Point(524, 636);
            this.PosotivelabelX.Name = "PosotivelabelX";
            this.PosotivelabelX.Size = new System.Drawing.Size(0, 13);
            this.PosotivelabelX.TabIndex = 322;
            // 
            // Magnometer_View_Z
            // 
            this.Magnometer_View_Z.AxleName = "mZ";
            this.Magnometer_View_Z.BackColor = System.Drawing.SystemColors.InfoText;
            this.Magnometer_View_Z.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Magnometer_View_Z.Data_Color = System.Drawing.Color.Cyan;
            this.Magnometer_View_Z.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Magnometer_View_Z.Is_Magnometer_Object = false;
            this.Magnometer_View_Z.Location = new System.Drawing.Point(613, 455);
            // MinimumSize equals Size, so no layout pass can shrink the view below 601×183.
            this.Magnometer_View_Z.MinimumSize = new System.Drawing.Size(601, 183);
            this.Magnometer_View_Z.Name = "Magnometer_View_Z";
            // SampleTime, TimeBase, TotalG and both zoom values are repeated identically on all
            // six views. Any change meant to apply to every plot has to be made in six places.
            this.Magnometer_View_Z.SampleTime = 10;
            this.Magnometer_View_Z.Show_Scroller = false;
            this.Magnometer_View_Z.Size = new System.Drawing.Size(601, 183);
            this.Magnometer_View_Z.TabIndex = 271;
            this.Magnometer_View_Z.TimeBase = 250;
            this.Magnometer_View_Z.TotalG = 1.512F;
            this.Magnometer_View_Z.ZoomX = 20F;
            this.Magnometer_View_Z.ZoomY = 20F;
            // 
            // Magnometer_View_Y
            // 
            this.Magnometer_View_Y.AxleName = "mY";
            this.Magnometer_View_Y.BackColor = System.Drawing.SystemColors.InfoText;
            this.Magnometer_View_Y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Magnometer_View_Y.Data_Color = System.Drawing.Color.Cyan;
            this.Magnometer_View_Y.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Magnometer_View_Y.Is_Magnometer_Object = false;
            this.Magnometer_View_Y.Location = new System.Drawing.Point(613, 264);
            this.Magnometer_View_Y.MinimumSize = new System.Drawing.Size(601, 183);
            this.Magnometer_View_Y.Name = "Magnometer_View_Y";
            this.Magnometer_View_Y.SampleTime = 10;
            this.Magnometer_View_Y.Show_Scroller = false;
            this.Magnometer_View_Y.Size = new System.Drawing.Size(601, 183);
            this.Magnometer_View_Y.TabIndex = 272;
            this.Magnometer_View_Y.TimeBase = 250;
            this.Magnometer_View_Y.TotalG = 1.512F;
            this.Magnometer_View_Y.ZoomX = 20F;
            this.Magnometer_View_Y.ZoomY = 20F;
            // 
            // Magnometer_View_X
            // 
            this.Magnometer_View_X.AxleName = "mX";
            this.Magnometer_View_X.BackColor = System.Drawing.SystemColors.InfoText;
            this.Magnometer_View_X.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Magnometer_View_X.Data_Color = System.Drawing.Color.Cyan;
            this.Magnometer_View_X.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Magnometer_View_X.Is_Magnometer_Object = false;
            // This is the top of the right column, level with Acceleration_View_X at y 75.
            this.Magnometer_View_X.Location = new System.Drawing.Point(613, 75);
            this.Magnometer_View_X.MinimumSize = new System.Drawing.Size(601, 183);
            this.Magnometer_View_X.Name = "Magnometer_View_X";
            this.Magnometer_View_X.SampleTime = 10;
            this.Magnometer_View_X.Show_Scroller = false;
            this.Magnometer_View_X.Size = new System.Drawing.Size(601, 183);
            this.Magnometer_View_X.TabIndex = 273;
            this.Magnometer_View_X.TimeBase = 250;
            this.Magnometer_View_X.TotalG = 1.512F;
            this.Magnometer_View_X.ZoomX = 20F;
            this.Magnometer_View_X.ZoomY = 20F;
            // 
            // Acceleration_View_Z
            // 
            this.Acceleration_View_Z.AxleName = "Z";
            this.Acceleration_View_Z.BackColor = System.Drawing.SystemColors.InfoText;
            this.Acceleration_View_Z.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Acceleration_View_Z.Data_Color = System.Drawing.Color.Cyan;
            this.Acceleration_View_Z.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Acceleration_View_Z.Is_Magnometer_Object = false;
            // This is the bottom row of the left column: 455+183=638, which ends 6 pixels above
            // the GPS row at 644.
            this.Acceleration_View_Z.Location = new System.Drawing.Point(6, 455);
            this.Acceleration_View_Z.MinimumSize = new System.Drawing.Size(601, 183);
            this.Acceleration_View_Z.Name = "Acceleration_View_Z";
            this.Acceleration_View_Z.SampleTime = 10;
            this.Acceleration_View_Z.Show_Scroller = false;
            this.Acceleration_View_Z.Size = new System.Drawing.Size(601, 183);
            this.Acceleration_View_Z.TabIndex = 268;
            this.Acceleration_View_Z.TimeBase = 250;
            this.Acceleration_View_Z.TotalG = 1.512F;
            this.Acceleration_View_Z.ZoomX = 20F;
            this.Acceleration_View_Z.ZoomY = 20F;
            // 
            // Acceleration_View_Y
            // 
            this.Acceleration_View_Y.AxleName = "Y";
            this.Acceleration_View_Y.BackColor = System.Drawing.SystemColors.InfoText;
            this.Acceleration_View_Y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Acceleration_View_Y.Data_Color = System.Drawing.Color.Cyan;
            this.Acceleration_View_Y.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Acceleration_View_Y.Is_Magnometer_Object = false;
            this.Acceleration_View_Y.Location = new System.Drawing.Point(6, 264);
            this.Acceleration_View_Y.MinimumSize = new System.Drawing.Size(601, 183);
            this.Acceleration_View_Y.Name = "Acceleration_View_Y";
            this.Acceleration_View_Y.SampleTime = 10;
            this.Acceleration_View_Y.Show_Scroller = false;
            this.Acceleration_View_Y.Size = new System.Drawing.Size(601, 183);
            this.Acceleration_View_Y.TabIndex = 269;
            this.Acceleration_View_Y.TimeBase = 250;
            this.Acceleration_View_Y.TotalG = 1.512F;
            this.Acceleration_View_Y.ZoomX = 20F;
            this.Acceleration_View_Y.ZoomY = 20F;
            // 
            // Acceleration_View_X
            // 
            this.Acceleration_View_X.AxleName = "X";
            this.Acceleration_View_X.BackColor = System.Drawing.SystemColors.InfoText;
            this.Acceleration_View_X.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Acceleration_View_X.Data_Color = System.Drawing.Color.Cyan;
            this.Acceleration_View_X.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Acceleration_View_X.Is_Magnometer_Object = false;
            this.Acceleration_View_X.Location = new System.Drawing.Point(6, 75);
            this.Acceleration_View_X.MinimumSize = new System.Drawing.Size(601, 183);
            this.Acceleration_View_X.Name = "Acceleration_View_X";
            this.Acceleration_View_X.SampleTime = 10;
            this.Acceleration_View_X.Show_Scroller = false;
            this.Acceleration_View_X.Size = new System.Drawing.Size(601, 183);
            this.Acceleration_View_X.TabIndex = 270;
            this.Acceleration_View_X.TimeBase = 250;
            this.Acceleration_View_X.TotalG = 1.512F;
            this.Acceleration_View_X.ZoomX = 20F;
            this.Acceleration_View_X.ZoomY = 20F;
            // 
            // NegativelabelX
            // 
            this.NegativelabelX.AutoSize = true;
            this.NegativelabelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.NegativelabelX.Location = new System.Drawing.Point(584, 158);
            this.NegativelabelX.Name = "NegativelabelX";
            this.NegativelabelX.Size = new System.Drawing.Size(0, 13);
            this.NegativelabelX.TabIndex = 259;
            // 
            // Clear_Accident_Data_Button
            // 
            this.Clear_Accident_Data_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Clear_Accident_Data_Button.AutoSize = true;
            this.Clear_Accident_Data_Button.ForeColor = System.Drawing.Color.DimGray;
            this.Clear_Accident_Data_Button.Image = ((System.Drawing.Image)(resources.GetObject("Clear_Accident_Data_Button.Image")));
            // The button sits immediately right of Play_Accident_Button: 551+60=611.
            this.Clear_Accident_Data_Button.Location = new System.Drawing.Point(611, 36);
            this.Clear_Accident_Data_Button.Name = "Clear_Accident_Data_Button";
            this.Clear_Accident_Data_Button.Size = new System.Drawing.Size(60, 31);
            this.Clear_Accident_Data_Button.TabIndex = 253;
            this.Clear_Accident_Data_Button.UseVisualStyleBackColor = true;
            // A click runs Clear_Button_Click.
            this.Clear_Accident_Data_Button.Click += new System.EventHandler(this.Clear_Button_Click);
            // 
            // Play_Accident_Button
            // 
            this.Play_Accident_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Play_Accident_Button.AutoSize = true;
            this.Play_Accident_Button.ForeColor = System.Drawing.Color.DimGray;
            // The image comes from the form resources under this exact key. Renaming the key in
            // one place but not the other leaves the button without an image.
            this.Play_Accident_Button.Image = ((System.Drawing.Image)(resources.GetObject("Play_Accident_Button.Image")));
            this.Play_Accident_Button.Location = new System.Drawing.Point(551, 36);
            this.Play_Accident_Button.Name = "Play_Accident_Button";
            this.Play_Accident_Button.Size = new System.Drawing.Size(60, 31);
            this.Play_Accident_Button.TabIndex = 251;
            this.Play_Accident_Button.UseVisualStyleBackColor = true;
            // A click runs Play_Click.
            this.Play_Accident_Button.Click += new System.EventHandler(this.Play_Click);
            // 
            // OneAllcheckBox
            // 
            this.OneAllcheckBox.AutoSize = true;
            // Checked and CheckState are both set to the checked state and agree. For a two-state
            // box, setting either one updates the other.
            this.OneAllcheckBox.Checked = true;
            this.OneAllcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OneAllcheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.OneAllcheckBox.Location = new System.Drawing.Point(8, 40);
            this.OneAllcheckBox.Name = "OneAllcheckBox";
            this.OneAllcheckBox.Size = new System.Drawing.Size(62, 17);
            this.OneAllcheckBox.TabIndex = 256;
            this.OneAllcheckBox.Text = "One/All";
            this.OneAllcheckBox.UseVisualStyleBackColor = true;
            // The handler is attached after Checked is set, so starting checked does not call
            // OneAllcheckBox_CheckedChanged. Only later changes by the user or code reach it.
            this.OneAllcheckBox.CheckedChanged += new System.EventHandler(this.OneAllcheckBox_CheckedChanged);
            // 
            // Play_Data_Speed_Numeric
            // 
            this.Play_Data_Speed_Numeric.AutoSize = true;
            this.Play_Data_Speed_Numeric.Location = new System.Drawing.Point(8, 14);
            // The int array is a decimal's raw parts: low, middle and high 32 bits, then a flags
            // word. Flags 0 means positive with no decimal places, so {1000,0,0,0} is exactly
            // 1000.
            this.Play_Data_Speed_Numeric.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // Together with the Maximum above, this gives a range of 1 to 1000. The control will
            // not accept 0 or negative values.
            this.Play_Data_Speed_Numeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Play_Data_Speed_Numeric.Name = "Play_Data_Speed_Numeric";
            this.Play_Data_Speed_Numeric.Size = new System.Drawing.Size(50, 20);
            this.Play_Data_Speed_Numeric.TabIndex = 255;
            // The starting value 100 lies inside 1..1000. The EndInit call near the end therefore
            // leaves it unchanged; a value outside the range would be pulled back to the nearest
            // limit.
            this.Play_Data_Speed_Numeric.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // ValueChanged is attached after Value is assigned, so the initial 100 does not call
            // On_Play_Data_Speed_Numeric_Value_Changed.
            this.Play_Data_Speed_Numeric.ValueChanged += new System.EventHandler(this.On_Play_Data_Speed_Numeric_Value_Changed);
            // 
            // MsecLabelX
            // 
            this.MsecLabelX.AutoSize = true;
            this.MsecLabelX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MsecLabelX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.MsecLabelX.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            // The label sits to the right of the numeric box: 8+50=58, leaving 6 pixels before x
            // 64. Its y of 18, against the box's 14, brings its text roughly level with the
            // number.
            this.MsecLabelX.Location = new System.Drawing.Point(64, 18);
            this.MsecLabelX.Name = "MsecLabelX";
            this.MsecLabelX.Size = new System.Drawing.Size(38, 13);
            this.MsecLabelX.TabIndex = 254;
            this.MsecLabelX.Text = "Speed";
            // 
            // Burn_Percent_Label
            // 
            this.Burn_Percent_Label.AutoSize = true;
            // A 12-point bold label in RGB 0,0,192. Like the other label, it has no text and zero
            // width until code sets Text.
            this.Burn_Percent_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Burn_Percent_Label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.Burn_Percent_Label.Location = new System.Drawing.Point(7, 502);
            this.Burn_Percent_Label.Name = "Burn_Percent_Label";
            this.Burn_Percent_Label.Size = new System.Drawing.Size(0, 20);
            this.Burn_Percent_Label.TabIndex = 56;
            // 
            // ConnectButton
            // 
            this.ConnectButton.AutoSize = true;
            // The left command column holds eight 127×74 buttons at x 4. Their y positions are
            // 105, 182, 259, 336, 413, 490, 567 and 644, a step of 77 (74 high plus a 3-pixel
            // gap). The four buttons below Connect follow in that order, then Load Accident,
            // Delete Accident, Set defaults and Reset.
            this.ConnectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ConnectButton.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ConnectButton.Image = ((System.Drawing.Image)(resources.GetObject("ConnectButton.Image")));
            // The three selectors above occupy y 29, 54 and 79, each 21 high. The first button
            // therefore starts 5 pixels below the last one, 79+21=100.
            this.ConnectButton.Location = new System.Drawing.Point(4, 105);
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.Size = new System.Drawing.Size(127, 74);
            this.ConnectButton.TabIndex = 3;
            // With TabStop false, the Tab key skips this button, so its TabIndex has no effect on
            // keyboard order. Every button in this column does the same.
            this.ConnectButton.TabStop = false;
            this.ConnectButton.Text = "  Connect";
            // The image is drawn above the caption. AutoSize lets the button grow past 127×74 if
            // the image and text need more room.
            this.ConnectButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // The tooltip is registered through toolTip1, which holds the text and shows it when
            // the pointer rests on the button.
            this.toolTip1.SetToolTip(this.ConnectButton, "Connect To Unit Via Comm Connection");
            this.ConnectButton.UseCompatibleTextRendering = true;
            this.ConnectButton.UseVisualStyleBackColor = true;
            // A click runs On_Connect_Button_Click.
            this.ConnectButton.Click += new System.EventHandler(this.On_Connect_Button_Click);
            // 
            // DisconnectButton
            // 
            this.DisconnectButton.AutoSize = true;
            this.DisconnectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DisconnectButton.ForeColor = System.Drawing.Color.DodgerBlue;
            this.DisconnectButton.Image = ((System.Drawing.Image)(resources.GetObject("DisconnectButton.Image")));
            this.DisconnectButton.Location = new System.Drawing.Point(4, 182);
            this.DisconnectButton.Name = "DisconnectButton";
            this.DisconnectButton.Size = new System.Drawing.Size(127, 74);
            this.DisconnectButton.TabIndex = 4;
            this.DisconnectButton.TabStop = false;
            this.DisconnectButton.Text = "Disconnect";
            this.DisconnectButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.DisconnectButton, "Disconnect Application From Unit");
            this.DisconnectButton.UseCompatibleTextRendering = true;
            this.DisconnectButton.UseVisualStyleBackColor = true;
            // A click runs On_Disconnect_Button_Click.
            this.DisconnectButton.Click += new System.EventHandler(this.On_Disconnect_Button_Click);
            // 
            // SendParamsButton
            // 
            this.SendParamsButton.AutoSize = true;
            this.SendParamsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SendParamsButton.ForeColor = System.Drawing.Color.DodgerBlue;
            this.SendParamsButton.Image = ((System.Drawing.Image)(resources.GetObject("SendParamsButton.Image")));
            this.SendParamsButton.Location = new System.Drawing.Point(4, 259);
            this.SendParamsButton.Name = "SendParamsButton";
            this.SendParamsButton.Size = new System.Drawing.Size(127, 74);
            this.SendParamsButton.TabIndex = 5;
            this.SendParamsButton.TabStop = false;
            this.SendParamsButton.Text = "Send parameters";
            this.SendParamsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.SendParamsButton, "Send All Parameters To Unit");
            this.SendParamsButton.UseCompatibleTextRendering = true;
            this.SendParamsButton.UseVisualStyleBackColor = true;
            // A click runs Send_All_Device_Settings_Button_Click.
            this.SendParamsButton.Click += new System.EventHandler(this.Send_All_Device_Settings_Button_Click);
            // 
            // LoadParamsButton
            // 
            this.LoadParamsButton.AutoSize = true;
            this.LoadParamsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LoadParamsButton.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LoadParamsButton.Image = ((System.Drawing.Image)(resources.GetObject("LoadParamsButton.Image")));
            this.LoadParamsButton.Location = new System.Drawing.Point(4, 336);
            this.LoadParamsButton.Name = "LoadParamsButton";
            this.LoadParamsButton.Size = new System.Drawing.Size(127, 74);
            this.LoadParamsButton.TabIndex = 6;
            this.LoadParamsButton.TabStop = false;
            this.LoadParamsButton.Text = "Load parameters";
            this.LoadParamsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.LoadParamsButton, "Load All Parameters From Unit");
            this.LoadParamsButton.UseCompatibleTextRendering = true;
            this.LoadParamsButton.UseVisualStyleBackColor = true;
            // A click runs Load_All_Settings_Button_Click.
            this.LoadParamsButton.Click += new System.EventHandler(this.Load_All_Settings_Button_Click);
            // 
            // SetDefaultsButton
            // 
            this.SetDefaultsButton.AutoSize = true;
            this.SetDefaultsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SetDefaultsButton.ForeColor = System.Drawing.Color.DodgerBlue;
            this.SetDefaultsButton.Image = ((System.Drawing.Image)(resources.GetObject("SetDefaultsButton.Image")));
            this.SetDefaultsButton.Location = new System.Drawing.Point(4, 567);
            this.SetDefaultsButton.Name = "SetDefaultsButton";
            this.SetDefaultsButton.Size = new System.Drawing.Size(127, 74);
            this.SetDefaultsButton.TabIndex = 7;
            this.SetDefaultsButton.TabStop = false;
            this.SetDefaultsButton.Text = "Set dafaults";
            this.SetDefaultsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.SetDefaultsButton, "Set All Unit Parameters To The Default");
            this.SetDefaultsButton.UseCompatibleTextRendering = true;
            this.SetDefaultsButton.UseVisualStyleBackColor = true;
            // A click runs Set_Settings_To_Defaults_Button_Click.
            this.SetDefaultsButton.Click += new System.EventHandler(this.Set_Settings_To_Defaults_Button_Click);
            // 
            // ComComboBox
            // 
            this.ComComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComComboBox.FormattingEnabled = true;
            this.ComComboBox.Location = new System.Drawing.Point(4, 29);
            this.ComComboBox.Name = "ComComboBox";
            this.ComComboBox.Size = new System.Drawing.Size(127, 21);
            this.ComComboBox.TabIndex = 8;
            this.ComComboBox.TabStop = false;
            this.toolTip1.SetToolTip(this.ComComboBox, "Comm Number On Computer");
            // SelectedIndexChanged also fires when code sets SelectedIndex, not only when the user
            // picks an item. Filling or selecting in code therefore also calls
            // ComComboBox_SelectedIndexChanged.
            this.ComComboBox.SelectedIndexChanged += new System.EventHandler(this.ComComboBox_SelectedIndexChanged);
            // 
            // OpenAFileDlg
            // 
            this.OpenAFileDlg.FileName = "openFileDialog1";
            // 
            // CommunicationTimer
            // 
            this.CommunicationTimer.Interval = 1;
            // The interval set just above is 1 ms. A Windows Forms timer raises Tick on the UI
            // thread through the message loop and cannot actually fire that often, so it ticks as
            // fast as the system timer allows. The timer is not enabled here, so
            // CommunicationTimer_Tick runs only after code starts it. Because the handler runs on
            // the UI thread it may touch controls directly, but any slow work in it stalls the
            // whole window.
            this.CommunicationTimer.Tick += new System.EventHandler(this.CommunicationTimer_Tick);
            // 
            // Do_Reset_Button
            // 
            this.Do_Reset_Button.AutoSize = true;
            this.Do_Reset_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Do_Reset_Button.ForeColor = System.Drawing.Color.DodgerBlue;
            this.Do_Reset_Button.Image = ((System.Drawing.Image)(resources.GetObject("Do_Reset_Button.Image")));
            this.Do_Reset_Button.Location = new System.Drawing.Point(4, 644);
            this.Do_Reset_Button.Name = "Do_Reset_Button";
            this.Do_Reset_Button.Size = new System.Drawing.Size(127, 74);
            this.Do_Reset_Button.TabIndex = 11;
            this.Do_Reset_Button.TabStop = false;
            this.Do_Reset_Button.Text = "Reset To Unit";
            this.Do_Reset_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.Do_Reset_Button, "Reset The Unit");
            this.Do_Reset_Button.UseCompatibleTextRendering = true;
            this.Do_Reset_Button.UseVisualStyleBackColor = true;
            this.Do_Reset_Button.Click += new System.EventHandler(this.Do_Reset_Button_Click);
            // 
            // Star_Link_Type_Combo
            // 
            this.Star_Link_Type_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The combo starts disabled and has no selection, so SelectedIndex is −1 and the user
            // cannot open it until code enables it.
            this.Star_Link_Type_Combo.Enabled = false;
            this.Star_Link_Type_Combo.FormattingEnabled = true;
            // The item order fixes the indexes: 0 is ZALTAZO and 1 is GENERIC. Any code that uses
            // SelectedIndex depends on this order.
            this.Star_Link_Type_Combo.Items.AddRange(new object[] {
            "ZALTAZO",
            "GENERIC"});
            this.Star_Link_Type_Combo.Location = new System.Drawing.Point(4, 54);
            this.Star_Link_Type_Combo.Name = "Star_Link_Type_Combo";
            this.Star_Link_Type_Combo.Size = new System.Drawing.Size(127, 21);
            this.Star_Link_Type_Combo.TabIndex = 12;
            this.Star_Link_Type_Combo.TabStop = false;
            this.toolTip1.SetToolTip(this.Star_Link_Type_Combo, "StarLink Type");
            this.Star_Link_Type_Combo.SelectedIndexChanged += new System.EventHandler(this.On_Star_Link_Type_Combo_SelectedIndexChanged);
            // 
            // Led_TX
            // 
            this.Led_TX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // Both lights are plain controls whose only indicator is BackColor, which starts gray.
            // Top|Right anchoring keeps them fixed to the top-right corner when the form resizes.
            this.Led_TX.BackColor = System.Drawing.Color.Gray;
            // TX spans x 1333 to 1356, ending 11 pixels inside the 1367-wide client area. RX at
            // 1306+23=1329 leaves a 4-pixel gap before it.
            this.Led_TX.Location = new System.Drawing.Point(1333, 5);
            this.Led_TX.Name = "Led_TX";
            this.Led_TX.Size = new System.Drawing.Size(23, 16);
            this.Led_TX.TabIndex = 60;
            this.toolTip1.SetToolTip(this.Led_TX, "TX Communication");
            // 
            // Led_RX
            // 
            this.Led_RX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Led_RX.BackColor = System.Drawing.Color.Gray;
            this.Led_RX.Location = new System.Drawing.Point(1306, 5);
            this.Led_RX.Name = "Led_RX";
            this.Led_RX.Size = new System.Drawing.Size(23, 16);
            this.Led_RX.TabIndex = 59;
            this.toolTip1.SetToolTip(this.Led_RX, "RX Communication");
            // 
            // Load_Accident_Data_Button
            // 
            this.Load_Accident_Data_Button.AutoSize = true;
            this.Load_Accident_Data_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Load_Accident_Data_Button.ForeColor = System.Drawing.Color.DodgerBlue;
            this.Load_Accident_Data_Button.Image = ((System.Drawing.Image)(resources.GetObject("Load_Accident_Data_Button.Image")));
            this.Load_Accident_Data_Button.Location = new System.Drawing.Point(4, 413);
            this.Load_Accident_Data_Button.Name = "Load_Accident_Data_Button";
            this.Load_Accident_Data_Button.Size = new System.Drawing.Size(127, 74);
            this.Load_Accident_Data_Button.TabIndex = 61;
            this.Load_Accident_Data_Button.TabStop = false;
            this.Load_Accident_Data_Button.Text = "Load Accident";
            this.Load_Accident_Data_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.Load_Accident_Data_Button, "Load All Parameters From Unit");
            this.Load_Accident_Data_Button.UseCompatibleTextRendering = true;
            this.Load_Accident_Data_Button.UseVisualStyleBackColor = true;
            // A click runs Load_Accident_Data_Button_Click.
            this.Load_Accident_Data_Button.Click += new System.EventHandler(this.Load_Accident_Data_Button_Click);
            // 
            // Delete_Accident_Data_Button
            // 
            this.Delete_Accident_Data_Button.AutoSize = true;
            this.Delete_Accident_Data_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Delete_Accident_Data_Button.ForeColor = System.Drawing.Color.DodgerBlue;
            this.Delete_Accident_Data_Button.Image = ((System.Drawing.Image)(resources.GetObject("Delete_Accident_Data_Button.Image")));
            this.Delete_Accident_Data_Button.Location = new System.Drawing.Point(4, 490);
            this.Delete_Accident_Data_Button.Name = "Delete_Accident_Data_Button";
            this.Delete_Accident_Data_Button.Size = new System.Drawing.Size(127, 74);
            this.Delete_Accident_Data_Button.TabIndex = 62;
            this.Delete_Accident_Data_Button.TabStop = false;
            this.Delete_Accident_Data_Button.Text = "Delete Accident";
            this.Delete_Accident_Data_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.Delete_Accident_Data_Button, "Load All Parameters From Unit");
            this.Delete_Accident_Data_Button.UseCompatibleTextRendering = true;
            this.Delete_Accident_Data_Button.UseVisualStyleBackColor = true;
            // A click runs Delete_Accident_Data_Button_Click.
            this.Delete_Accident_Data_Button.Click += new System.EventHandler(this.Delete_Accident_Data_Button_Click);
            // 
            // App_Working_Mode_CombBox
            // 
            this.App_Working_Mode_CombBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.App_Working_Mode_CombBox.FormattingEnabled = true;
            // Index 0 is CONFIGURATION and index 1 is VIEWER. No initial selection is set, so
            // SelectedIndex starts at −1 until the user or code picks a mode, and that choice
            // raises App_Working_Mode_CombBox_SelectedIndexChanged.
            this.App_Working_Mode_CombBox.Items.AddRange(new object[] {
            "CONFIGURATION",
            "VIEWER"});
            this.App_Working_Mode_CombBox.Location = new System.Drawing.Point(4, 79);
            this.App_Working_Mode_CombBox.Name = "App_Working_Mode_CombBox";
            this.App_Working_Mode_CombBox.Size = new System.Drawing.Size(127, 21);
            this.App_Working_Mode_CombBox.TabIndex = 63;
            this.App_Working_Mode_CombBox.TabStop = false;
            this.toolTip1.SetToolTip(this.App_Working_Mode_CombBox, "Application Working Mode");
            this.App_Working_Mode_CombBox.SelectedIndexChanged += new System.EventHandler(this.App_Working_Mode_CombBox_SelectedIndexChanged);
            // 
            // Show_Accident_Timer
            // 
            this.Show_Accident_Timer.Tick += new System.EventHandler(this.On_Show_Accident_Tick);
            // 
            // Connect_To_USB_CheckBox
            // 
            this.Connect_To_USB_CheckBox.AutoSize = true;
            this.Connect_To_USB_CheckBox.ForeColor = System.Drawing.Color.DodgerBlue;
            // The checkbox sits below the command column, since the Reset button ends at
            // 644+74=718. It starts unchecked and has no handler attached here, so its state is
            // only read, not pushed.
            this.Connect_To_USB_CheckBox.Location = new System.Drawing.Point(7, 725);
            this.Connect_To_USB_CheckBox.Name = "Connect_To_USB_CheckBox";
            this.Connect_To_USB_CheckBox.Size = new System.Drawing.Size(105, 17);
            this.Connect_To_USB_CheckBox.TabIndex = 57;
            this.Connect_To_USB_CheckBox.Text = "USB Connection";
            this.Connect_To_USB_CheckBox.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.AllowItemReorder = true;
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            // The order of the array sets the left-to-right order in the strip: status text, then
            // progress bar, then version text.
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Status_Label,
            this.Progress_Status_Bar,
            this.Version_Status_Label});
            // y 761 plus the strip's 22-pixel height equals the 783-pixel client height, so the
            // strip sits flush with the bottom edge.
            this.statusStrip1.Location = new System.Drawing.Point(0, 761);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1367, 22);
            this.statusStrip1.TabIndex = 58;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // Status_Label
            // 
            this.Status_Label.AutoToolTip = true;
            this.Status_Label.BackColor = System.Drawing.Color.Transparent;
            this.Status_Label.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Status_Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Status_Label.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Status_Label.Name = "Status_Label";
            this.Status_Label.Size = new System.Drawing.Size(676, 17);
            // Spring makes this label share the strip's leftover width with the other spring
            // label. The design size of 676 is replaced at layout time by an equal share of
            // whatever width remains.
            this.Status_Label.Spring = true;
            this.Status_Label.Text = "The Unit Is Disconnected";
            this.Status_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Status_Label.ToolTipText = "Device Connection Status";
            // 
            // Progress_Status_Bar
            // 
            this.Progress_Status_Bar.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.Progress_Status_Bar.Name = "Progress_Status_Bar";
            this.Progress_Status_Bar.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.Progress_Status_Bar.Size = new System.Drawing.Size(650, 18);
            // While hidden, the progress bar takes no space, so the two spring labels split the
            // full strip width. Showing it from code takes 650 pixels plus its margins away from
            // them.
            this.Progress_Status_Bar.Visible = false;
            // 
            // Version_Status_Label
            // 
            this.Version_Status_Label.AutoToolTip = true;
            this.Version_Status_Label.BackColor = System.Drawing.Color.Transparent;
            this.Version_Status_Label.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Version_Status_Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Version_Status_Label.ForeColor = System.Drawing.Color.Blue;
            this.Version_Status_Label.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Version_Status_Label.Name = "Version_Status_Label";
            this.Version_Status_Label.Size = new System.Drawing.Size(676, 17);
            this.Version_Status_Label.Spring = true;
            // The version label is right-aligned in blue and starts with no text. It shows nothing
            // until code assigns Text.
            this.Version_Status_Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Image_List
            // 
            this.Image_List.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Image_List.ImageStream")));
            this.Image_List.TransparentColor = System.Drawing.Color.Transparent;
            // SetKeyName attaches a key to the image at each index, so code can fetch these by
            // key. If the order inside the stream changes, each key would then return the other
            // image.
            this.Image_List.Images.SetKeyName(0, "pause_16x16.gif");
            this.Image_List.Images.SetKeyName(1, "play_16x16.gif");
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            // ClientSize is the inner area and MinimumSize is the outer window. The differences of
            // 16 and 38 pixels leave room for the frame and caption, so the window cannot shrink
            // below roughly the designed client area.
            this.ClientSize = new System.Drawing.Size(1367, 783);
            // Controls added earlier sit higher in the z-order. Docked controls are placed
            // starting from the bottom of the z-order, so MainMenu, added last, claims its edge
            // before the tab control and the status strip are fitted.
            this.Controls.Add(this.App_Working_Mode_CombBox);
            this.Controls.Add(this.Delete_Accident_Data_Button);
            this.Controls.Add(this.Load_Accident_Data_Button);
            this.Controls.Add(this.Led_TX);
            this.Controls.Add(this.Led_RX);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.Connect_To_USB_CheckBox);
            this.Controls.Add(this.Burn_Percent_Label);
            this.Controls.Add(this.Star_Link_Type_Combo);
            this.Controls.Add(this.Do_Reset_Button);
            this.Controls.Add(this.ComComboBox);
            this.Controls.Add(this.SetDefaultsButton);
            this.Controls.Add(this.LoadParamsButton);
            this.Controls.Add(this.SendParamsButton);
            this.Controls.Add(this.DisconnectButton);
            this.Controls.Add(this.ConnectButton);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.MainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            // Naming MainMenu as the form's main menu strip makes it the menu that takes focus
            // when Alt is pressed.
            this.MainMenuStrip = this.MainMenu;
            this.MinimumSize = new System.Drawing.Size(1383, 821);
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            // The window opens centred on the screen, not at a position the system picks.
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Safty Configurator";
            // OnLoad runs once, just before the form is first shown. On_Resize is attached after
            // ClientSize is set, so the design size set above never reaches it, but later resizes
            // do.
            this.Load += new System.EventHandler(this.OnLoad);
            this.Resize += new System.EventHandler(this.On_Resize);
            // Each container resumes with false, which turns layout back on without running it.
            // PerformLayout then runs one layout pass for that container, avoiding a pass for
            // every property set earlier.
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.Global_Settings_Page.ResumeLayout(false);
            this.Global_Settings_Page.PerformLayout();
            // After each group box resumes, EndInit is called on the numeric boxes inside it. This
            // ends their batch initialisation, and each one checks its Value against its Minimum
            // and Maximum once.
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Check_Accident_Ignition_Off_Delay_Time_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Acceleration_Histograms_Time_Interval_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Parameters_Version_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Speed_Third_Level_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Speed_Second_Level_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Wide_Turn_Time_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GPS_Tail_Length_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Minimal_Time_For_Rolling_Car_Numeric)).EndInit();
            this.Summery_Speeds_GroupBox.ResumeLayout(false);
            this.Summery_Speeds_GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Summery_Speed_Third_Level_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Summery_Speed_Second_Level_Numeric)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Installation_Angle_Minimal_Value_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Installation_Angle_Debounce_Time_Numeric)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.System_Too_Active_Total_Manuvers_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.System_Too_Active_Total_Time_Numeric)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Turn_On_Red_Led_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Turn_On_Yellow_Led_Numeric)).EndInit();
            this.Maneuver_Settings_Page.ResumeLayout(false);
            // The split container's two panels resume first. EndInit on the container then lets it
            // check its splitter settings against its final size once, before its own layout
            // resumes.
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.Manuver_Params_Panel.ResumeLayout(false);
            this.Manuver_Params_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Manuver_Params_Time_To_Report_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manuver_Params_Ignoring_Time_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manuver_Total_Percent_Numeric_Up_Down)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manuver_Third_Level_G_Numeric_Up_Down)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manuver_Second_Level_G_Numeric_Up_Down)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Manuver_First_Level_G_Numeric_Up_Down)).EndInit();
            this.Accident_Settings_Page.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Accident_Minimal_Time_Numeric)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Data_To_Save_After_Accident_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Data_To_Save_Before_Accident_Numeric)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Accident_Neg_Trigger_On_Z_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Accident_Pos_Trigger_On_Z_Numeric)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Accident_Neg_Trigger_On_Y_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Accident_Pos_Trigger_On_Y_Numeric)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Accident_Neg_Trigger_On_X_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Accident_Pos_Trigger_On_X_Numeric)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Accident_Time_To_Check_Speed_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Accident_Speed_Level_Numeric)).EndInit();
            this.Off_Road_Settings_Page.ResumeLayout(false);
            this.Off_Road_Settings_Page.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Off_Road_Minimal_Percent_For_Valid_Level_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Off_Road_Total_Sum_Level_3_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Off_Road_Total_Sum_Level_1_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Off_Road_Total_Sum_Level_2_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Off_Road_Total_Minutes_In_Third_Level_Numeric_Up_Down)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Off_Road_Total_Minutes_In_Second_Level_Numeric_Up_Down)).EndInit();
            this.Maneuver_Events_Page.ResumeLayout(false);
            this.Maneuver_Events_Page.PerformLayout();
            // The notification grids receive EndInit right after their group boxes resume, so any
            // columns and settings applied during initialisation take effect together.
            this.Safety_Wrong_Installation_GroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Safety_Wrong_Installation_Angle_Notifications_Grid)).EndInit();
            this.Safety_System_Activation_GroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Safety_System_Too_Activated_Notifications_Grid)).EndInit();
            this.Safety_Drive_Status_GroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Safety_Drive_Status_Changed_Notifications_Grid)).EndInit();
            this.Safety_Accidents_GroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Safety_Accident_Notifications_Grid)).EndInit();
            this.Safety_Maneuvers_GroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Safety_Maneuvers_Events_Grid)).EndInit();
            this.Accident_Viewer_Page.ResumeLayout(false);
            this.Accident_Viewer_Page.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            // The four GPS boxes resume in the same order they were set up, 16 to 19. Each one's
            // PerformLayout sizes its docked text box to fill it.
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Play_Data_Speed_Numeric)).EndInit();

            // The status strip lays out its three items here, dividing width between the spring
            // labels while the progress bar is hidden.
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            // The form itself resumes last, after every child container. Its final PerformLayout
            // is the single pass that places the menu, docked controls and anchored controls at
            // the designed client size.
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
