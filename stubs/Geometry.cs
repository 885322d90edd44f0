// Stand-in for the CAD host's API (assembly NXOpen), not the host itself: only the types and
// members that the service and the client call, kept plain. This file: lines, points, bodies,
// layers and views. Nothing is rendered: layers and views keep what they are told.
using System;
using System.Collections.Generic;
using NXOpen.Features;

namespace NXOpen
{
    public class DisplayableObject : TaggedObject
    {
        public enum ObjectWidth { Normal, Thick, Thin }
        public enum ObjectFont { Solid, Dashed, Phantom, Centerline, Dotted, LongDashed, DottedDashed }

        public int Color { get; set; }
        public int Layer { get; set; }
        public ObjectFont LineFont { get; set; }
        public ObjectWidth LineWidth { get; set; }
    }

    public class Line : DisplayableObject
    {
        internal Line(Point3d start, Point3d end)
        {
            StartPoint = start;
            EndPoint = end;
        }

        public Point3d StartPoint { get; private set; }
        public Point3d EndPoint { get; private set; }

        public double GetLength()
        {
            double dx = EndPoint.X - StartPoint.X, dy = EndPoint.Y - StartPoint.Y, dz = EndPoint.Z - StartPoint.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
    }

    public class LineCollection : ObjectCollection<Line>
    {
        internal LineCollection(Part part) : base(part)
        {
        }

        public Line CreateLine(Point3d start, Point3d end)
        {
            return Add(new Line(start, end));
        }
    }

    public class Point : TaggedObject
    {
        internal Point(Point3d coordinates)
        {
            Coordinates = coordinates;
        }

        public Point3d Coordinates { get; private set; }

        public void SetCoordinates(Point3d coordinates)
        {
            Coordinates = coordinates;
        }
    }

    public class PointCollection : ObjectCollection<Point>
    {
        internal PointCollection(Part part) : base(part)
        {
        }

        public Point CreatePoint(Point3d coordinates)
        {
            return Add(new Point(coordinates));
        }
    }

    /// <summary>
    /// The solid that a feature makes.
    /// </summary>
    public class Body : TaggedObject
    {
        internal Body(Part part, Feature feature)
        {
            OwningPart = part;
            JournalIdentifier = feature.GetType().Name.ToUpper() + "(" + (uint)feature.Tag + ")";
        }

        public string Name { get; set; }
        public string JournalIdentifier { get; private set; }
        public double Density { get; set; } = 7.83e-6;
        /// <summary>
        /// IsSolidBody is always true and IsSheetBody always false here, unlike NX, where both
        /// depend on the body.
        /// </summary>
        public bool IsSolidBody { get { return true; } }
        public bool IsSheetBody { get { return false; } }
        public Part OwningPart { get; private set; }
    }

    public static class Layer
    {
        public enum State { Hidden, Visible, Selectable }
    }

    public class LayerManager : MarshalByRefObject
    {
        private readonly Dictionary<int, Layer.State> states = new Dictionary<int, Layer.State>();

        public void SetState(int layer, Layer.State state)
        {
            // This only records the state, and no object is hidden or shown, unlike NX.
            states[layer] = state;
        }
    }

    public class View : MarshalByRefObject
    {
        /// <summary>
        /// Nothing is fitted here, unlike NX, where the work view is fitted to the displayed
        /// objects.
        /// </summary>
        public void Fit()
        {
        }
    }

    public class ViewCollection : MarshalByRefObject
    {
        public View WorkView { get; } = new View();
    }

    /// <summary>
    /// An axis through a point along a direction.
    /// </summary>
    public class Axis : MarshalByRefObject
    {
        public Direction Direction { get; } = new Direction();
        public Point Point { get; } = new Point(new Point3d());
        public Point3d Origin { get { return Point.Coordinates; } }
    }

    public class Direction : MarshalByRefObject
    {
        public Vector3d Vector { get; set; }
    }
}
