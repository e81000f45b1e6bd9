/*
 * Builds path data for a circular countdown wedge, which is exposed as the ap_Path string.
 * am_Initialize precomputes one point per slice around a circle of ap_Radius, and it reruns when
 * ap_Diameter or ap_Slices changes and when the template is applied. am_UpdateAnimation(slice)
 * then writes a wedge from the top of the circle, clockwise, to that slice's point, and am_Reset
 * writes a bare move command that draws nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace OBMERA.Core.WPF.Controls
{

    public partial class AB_TimerAnimation
    {
        public double ap_Diameter
        {
            get { return (double) GetValue(ap_DiameterProperty); }
            set { SetValue(ap_DiameterProperty, value); }
        }

        public static readonly DependencyProperty ap_DiameterProperty = DependencyProperty.Register("ap_Diameter", typeof (double),
        typeof (AB_TimerAnimation), new PropertyMetadata(0.0, (sender, e) =>
        {
            var anim = (AB_TimerAnimation)sender;
            // The radius is kept in sync with the diameter, so a diameter of 100 gives a radius of
            // 50 and a circle centred at (50,50).
            anim.ap_Radius = (double) e.NewValue/2;
            anim.am_Initialize();
        }));

        public string ap_Path
        {
            get { return (string) GetValue(ap_PathProperty); }
            set { SetValue(ap_PathProperty, value); }
        }

        public static readonly DependencyProperty ap_PathProperty = DependencyProperty.Register("ap_Path", typeof (string),
        typeof (AB_TimerAnimation), new PropertyMetadata(""));


        public double ap_Slices
        {
            get { return (double) GetValue(ap_SlicesProperty); }
            set { SetValue(ap_SlicesProperty, value); }
        }

        public static readonly DependencyProperty ap_SlicesProperty = DependencyProperty.Register("ap_Slices", typeof (double),
        typeof (AB_TimerAnimation), new PropertyMetadata(1.0, (sender, e) =>
        {
            var anim = (AB_TimerAnimation)sender;
            anim.am_Initialize();
        }));

        public double ap_Radius { get; private set; }

        private List<CirclePoint> points; 

        public AB_TimerAnimation()
        {
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            am_Initialize();
            
        }

        public class CirclePoint
        {
            public Point Point { get; set; }
            public double Angle { get; set; }
        }

        public void am_Initialize()
        {
            // Precalculate the points and delta angles needed to redraw the disc
            points = new List<CirclePoint>();
            // The origin's Y is negative so that after the negation in GetPointOnCircle, Y runs
            // downward from 0 at the top edge, as screen coordinates do.
            var origin = new Point(ap_Radius, -ap_Radius);
            // Points are built from i = ap_Slices down to 1, which orders them clockwise from the
            // top. With diameter 100 and 4 slices, the points are (50,0), (100,50), (50,100) and
            // (0,50).
            for (double i = ap_Slices; i > 0; i--)
            {
                var angleRad = ((2 * i * Math.PI / ap_Slices));
                var circlePoint = new CirclePoint();
                circlePoint.Angle = angleRad;
                circlePoint.Point = GetPointOnCircle(ap_Radius, origin, angleRad);
                // The stored angle becomes the clockwise sweep from the top: 0, π/2, π and 3π/2 in
                // the 4-slice example.
                circlePoint.Angle = (2*Math.PI - circlePoint.Angle);

                points.Add(circlePoint);
            }
            am_Reset();
        }

        public void am_Reset()
        {
            ap_Path = string.Format(CultureInfo.InvariantCulture, "M{0},{0}",ap_Radius);
        }

        public void am_UpdateAnimation(int slice)
        {
            // An out-of-range slice leaves the current path unchanged.
            if (slice >= points.Count)
                return;
            
            // A negative slice makes Skip return every element, so it selects point 0.
            var point = points.Skip(slice).First();
            var y = point.Point.Y;
            var x = point.Point.X;
            x = x + (point.Angle == (float)(Math.PI*2) ? -1 : 0);

            // The path moves to the centre, draws a line to the top, draws a clockwise arc (sweep
            // flag 1) to the point, and returns to the centre. The large-arc flag is 1 once the
            // sweep passes π. For example, slice 1 of 4 with radius 50 gives "M50,50 L50,0
            // A50,50,0,0,1,100,50 L50,50", a quarter wedge.
            ap_Path = string.Format(CultureInfo.InvariantCulture, "M{0},{0} L{0},0 A{0},{0},0,{3},1,{1},{2} L{0},{0}", ap_Radius,x,y, ((point.Angle) > Math.PI) ? 1 : 0);
        }

        private Point GetPointOnCircle(double radius, Point center, double angle)
        {
            // Adding π/2 moves angle 2π to the top of the circle, and smaller angles then fall
            // clockwise from there after the Y flip below.
            angle += (Math.PI*.5);
            var px = center.X + radius*Math.Cos(angle);
            var py = (-1)*(center.Y + radius*Math.Sin(angle));
            return new Point {X = px, Y = py};

        }
    }
}
