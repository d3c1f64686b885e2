using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Viewer
{
    /// <summary>
    /// One-axis plot of raw accelerometer (or magnetometer) counts, with its own time base, G range
    /// and scroll bar. Changes the user makes in it are reported through the three events, so the
    /// other views can follow.
    /// </summary>
    public class ViewerControl : UserControl
    {
        // Raw counts that make one g.
        private const float COUNTS_PER_G = 8192F;

        public delegate void Scroll_Event_Handler(object sender, ScrollEventArgs e);
        public delegate void Time_Base_Changed_Event_Handler(object sender, int Time_Base_Value);
        public delegate void Total_G_Changed_Event_Handler(object sender, float Total_G_Value);

        public event Scroll_Event_Handler Scroll_Event_Trigger;
        public event Time_Base_Changed_Event_Handler Time_Base_Changed_Event_Trigger;
        public event Total_G_Changed_Event_Handler Total_G_Changed_Event_Trigger;

        private List<int> Samples = new List<int>();
        private int First_Sample = 0;
        private int Sample_Time = 10;
        private bool Updating = false;
        private bool Scroller_Shown = false;

        private FlowLayoutPanel Tools_Panel = new FlowLayoutPanel() { Dock = DockStyle.Top, Height = 24, FlowDirection = FlowDirection.RightToLeft };
        private NumericUpDown Time_Base_UpDown = new NumericUpDown() { Minimum = 10, Maximum = 10000, Increment = 10, Value = 250, Width = 60 };
        private NumericUpDown Total_G_UpDown = new NumericUpDown() { DecimalPlaces = 3, Minimum = 0.001M, Maximum = 16, Increment = 0.1M, Value = 1.512M, Width = 60 };
        private HScrollBar Scroll_Bar = new HScrollBar() { Dock = DockStyle.Bottom, Visible = false };

        public ViewerControl()
        {
            DoubleBuffered = true;
            Time_Base_UpDown.ValueChanged += new EventHandler(On_Time_Base_Changed);
            Total_G_UpDown.ValueChanged += new EventHandler(On_Total_G_Changed);
            Scroll_Bar.Scroll += new ScrollEventHandler(On_Scroll_Bar_Scroll);

            // Right-to-left flow: the first control added sits at the right edge.
            Tools_Panel.Controls.Add(Total_G_UpDown);
            Tools_Panel.Controls.Add(new Label() { Text = "+/- g", AutoSize = true, Margin = new Padding(3, 5, 0, 0) });
            Tools_Panel.Controls.Add(Time_Base_UpDown);
            Tools_Panel.Controls.Add(new Label() { Text = "ms/div", AutoSize = true, Margin = new Padding(3, 5, 0, 0) });
            Controls.Add(Scroll_Bar);
            Controls.Add(Tools_Panel);
        }

        public string AxleName { get; set; } = "";

        public Color Data_Color { get; set; } = Color.Cyan;

        /// <summary>
        /// Only changes the unit written beside the range: magnetometer counts are not g.
        /// </summary>
        public bool Is_Magnometer_Object { get; set; }

        /// <summary>
        /// Milliseconds between two samples.
        /// </summary>
        public int SampleTime
        {
            get { return Sample_Time; }
            set { Sample_Time = Math.Max(1, value); Update_Scroll_Range(); }
        }

        /// <summary>
        /// Milliseconds per grid division (ZoomX pixels).
        /// </summary>
        public int TimeBase
        {
            get { return (int)Time_Base_UpDown.Value; }
            set { Update_Time_Base_Value(value); }
        }

        /// <summary>
        /// Half the vertical range in g: the plot spans -TotalG to +TotalG.
        /// </summary>
        public float TotalG
        {
            get { return (float)Total_G_UpDown.Value; }
            set { Update_Total_G_Value((decimal)value); }
        }

        /// <summary>
        /// Pixels per time division.
        /// </summary>
        public float ZoomX { get; set; } = 20F;

        /// <summary>
        /// Pixels between two horizontal grid lines.
        /// </summary>
        public float ZoomY { get; set; } = 20F;

        /// <summary>
        /// False while data streams in (the plot follows the newest sample); true to let the user
        /// scroll through everything received.
        /// </summary>
        public bool Show_Scroller
        {
            get { return Scroller_Shown; }
            set
            {
                Scroller_Shown = value;
                Scroll_Bar.Visible = value;
                Update_Scroll_Range();
            }
        }

        public void Clear()
        {
            Samples.Clear();
            First_Sample = 0;
            Update_Scroll_Range();
        }

        /// <summary>
        /// Appends a live sample, moves the view to the newest sample and repaints.
        /// </summary>
        public void AddPoint(int Value)
        {
            Samples.Add(Value);
            // Past the end: Update_Scroll_Range pulls it back to the last screen.
            First_Sample = int.MaxValue;
            Update_Scroll_Range();
        }

        /// <summary>
        /// Appends a sample read from a file. The view is moved and repainted only when Refresh is
        /// true; otherwise setting Show_Scroller afterwards shows the data from its start.
        /// </summary>
        public void AddPoint_When_Open_A_File(int Value, bool Refresh)
        {
            Samples.Add(Value);
            if (Refresh)
            {
                First_Sample = int.MaxValue;
                Update_Scroll_Range();
            }
        }

        /// <summary>
        /// Scrolls to a position set by another view; raises no event.
        /// </summary>
        public void Update_Scroll_Value(int Value)
        {
            First_Sample = Value;
            Update_Scroll_Range();
        }

        /// <summary>
        /// Sets the time base from another view; raises no event. The repaint follows from
        /// ValueChanged.
        /// </summary>
        public void Update_Time_Base_Value(decimal Value)
        {
            Updating = true;
            Time_Base_UpDown.Value = Math.Max(Time_Base_UpDown.Minimum, Math.Min(Time_Base_UpDown.Maximum, Value));
            Updating = false;
        }

        /// <summary>
        /// Sets the G range from another view; raises no event.
        /// </summary>
        public void Update_Total_G_Value(decimal Value)
        {
            Updating = true;
            Total_G_UpDown.Value = Math.Max(Total_G_UpDown.Minimum, Math.Min(Total_G_UpDown.Maximum, Value));
            Updating = false;
        }

        private void On_Scroll_Bar_Scroll(object sender, ScrollEventArgs e)
        {
            First_Sample = e.NewValue;
            Invalidate();
            Scroll_Event_Trigger?.Invoke(this, e);
        }

        private void On_Time_Base_Changed(object sender, EventArgs e)
        {
            Update_Scroll_Range();
            if (!Updating)
            {
                Time_Base_Changed_Event_Trigger?.Invoke(this, TimeBase);
            }
        }

        private void On_Total_G_Changed(object sender, EventArgs e)
        {
            Invalidate();
            if (!Updating)
            {
                Total_G_Changed_Event_Trigger?.Invoke(this, TotalG);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Update_Scroll_Range();
        }

        /// <summary>
        /// The area below the tools and above the scroll bar.
        /// </summary>
        private Rectangle Plot_Area()
        {
            int Bottom = Scroller_Shown ? Scroll_Bar.Top : ClientSize.Height;
            return new Rectangle(0, Tools_Panel.Bottom, ClientSize.Width - 1, Math.Max(1, Bottom - Tools_Panel.Bottom - 1));
        }

        private float Pixels_Per_Sample()
        {
            return Math.Max(0.001F, ZoomX * Sample_Time / TimeBase);
        }

        private int Visible_Samples()
        {
            return Math.Max(1, (int)(Plot_Area().Width / Pixels_Per_Sample()) + 1);
        }

        /// <summary>
        /// The scroll value is the first sample shown; the thumb covers one screen of samples, so
        /// the last screen starts at Count - Visible_Samples. Repaints.
        /// </summary>
        private void Update_Scroll_Range()
        {
            First_Sample = Math.Max(0, Math.Min(First_Sample, Samples.Count - Visible_Samples()));
            Scroll_Bar.Minimum = 0;
            Scroll_Bar.Maximum = Math.Max(0, Samples.Count - 1);
            Scroll_Bar.LargeChange = Visible_Samples();
            Scroll_Bar.SmallChange = Math.Max(1, Visible_Samples() / 10);
            Scroll_Bar.Value = First_Sample;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics G = e.Graphics;
            Rectangle Area = Plot_Area();
            float Middle = Area.Top + Area.Height / 2F;
            float Pixels_Per_Count = Area.Height / 2F / (TotalG * COUNTS_PER_G);
            float Step = Pixels_Per_Sample();

            // Grid: a line every time division, and every ZoomY pixels both ways from zero.
            using (Pen Grid_Pen = new Pen(Color.FromArgb(60, 60, 60)))
            {
                for (float X = Area.Left; X <= Area.Right && ZoomX > 1; X += ZoomX)
                {
                    G.DrawLine(Grid_Pen, X, Area.Top, X, Area.Bottom);
                }
                for (float Y = ZoomY; Y < Area.Height / 2F && ZoomY > 1; Y += ZoomY)
                {
                    G.DrawLine(Grid_Pen, Area.Left, Middle - Y, Area.Right, Middle - Y);
                    G.DrawLine(Grid_Pen, Area.Left, Middle + Y, Area.Right, Middle + Y);
                }
                G.DrawRectangle(Grid_Pen, Area);
            }
            using (Pen Zero_Pen = new Pen(ForeColor))
            {
                G.DrawLine(Zero_Pen, Area.Left, Middle, Area.Right, Middle);
            }

            // Samples from First_Sample on, clipped to the plot area.
            int Last = Math.Min(Samples.Count, First_Sample + Visible_Samples() + 1);
            if (Last - First_Sample >= 2)
            {
                PointF[] Points = new PointF[Last - First_Sample];
                for (int i = 0; i < Points.Length; i++)
                {
                    Points[i] = new PointF(Area.Left + i * Step, Middle - Samples[First_Sample + i] * Pixels_Per_Count);
                }
                G.SetClip(Area);
                using (Pen Data_Pen = new Pen(Data_Color))
                {
                    G.DrawLines(Data_Pen, Points);
                }
                G.ResetClip();
            }

            string Unit = Is_Magnometer_Object ? "" : " g";
            using (Brush Text_Brush = new SolidBrush(ForeColor))
            using (Font Bold_Font = new Font(Font, FontStyle.Bold))
            {
                G.DrawString(AxleName, Bold_Font, Text_Brush, Area.Left + 2, Middle - Bold_Font.Height - 1);
                G.DrawString("+" + TotalG.ToString("0.###") + Unit, Font, Text_Brush, Area.Left + 2, Area.Top + 1);
                G.DrawString("-" + TotalG.ToString("0.###") + Unit, Font, Text_Brush, Area.Left + 2, Area.Bottom - Font.Height - 1);
                G.DrawString((First_Sample * Sample_Time / 1000F).ToString("0.00") + " s", Font, Text_Brush, Area.Right - 60, Area.Bottom - Font.Height - 1);
            }
        }
    }
}
