// Stand-in for the LoadingCircle control (MRG.Controls.UI), which no registry serves: only the
// members ActivationEvaluationForm's designer sets. It draws NumberSpoke spokes between the
// inner and outer radius, fading behind the lead spoke, and turns them while Active.
namespace MRG.Controls.UI
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class LoadingCircle : Control
    {
        /// <summary>
        /// Only MacOSX and Custom are declared here, where the LoadingCircle control also offers
        /// Firefox and IE7 presets.
        /// </summary>
        public enum StylePresets
        {
            MacOSX,
            Custom
        }

        private readonly Timer _timer = new Timer();
        private int _leadSpoke;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Color = Color.DarkGray;
            NumberSpoke = 12;
            SpokeThickness = 2;
            InnerCircleRadius = 5;
            OuterCircleRadius = 11;
            RotationSpeed = 80;
            _timer.Tick += (sender, e) =>
            {
                _leadSpoke = (_leadSpoke + 1) % Math.Max(1, NumberSpoke);
                Invalidate();
            };
        }

        public Color Color { get; set; }
        public int NumberSpoke { get; set; }
        public int SpokeThickness { get; set; }
        public int InnerCircleRadius { get; set; }
        public int OuterCircleRadius { get; set; }
        /// <summary>
        /// Setting StylePreset only stores the value in this stub, unlike the LoadingCircle
        /// control, which applies that preset's spoke count, thickness and radii.
        /// </summary>
        public StylePresets StylePreset { get; set; }

        public int RotationSpeed
        {
            get { return _timer.Interval; }
            set { _timer.Interval = Math.Max(1, value); }
        }

        public bool Active
        {
            get { return _timer.Enabled; }
            set
            {
                _timer.Enabled = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (NumberSpoke <= 0)
                return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var centre = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < NumberSpoke; i++)
            {
                // The lead spoke is drawn solid and each one behind it a step lighter.
                int age = (_leadSpoke - i + NumberSpoke) % NumberSpoke;
                int alpha = Active ? 255 - age * 200 / NumberSpoke : 60;
                double angle = 2 * Math.PI * i / NumberSpoke;
                var inner = new PointF(centre.X + (float)(InnerCircleRadius * Math.Cos(angle)), centre.Y + (float)(InnerCircleRadius * Math.Sin(angle)));
                var outer = new PointF(centre.X + (float)(OuterCircleRadius * Math.Cos(angle)), centre.Y + (float)(OuterCircleRadius * Math.Sin(angle)));
                using (var pen = new Pen(Color.FromArgb(alpha, Color), SpokeThickness) { StartCap = LineCap.Round, EndCap = LineCap.Round })
                {
                    e.Graphics.DrawLine(pen, inner, outer);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
