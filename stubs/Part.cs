// Stand-in for the CAD host's API (assembly NXOpen), not the host itself: only the types and
// members that the service and the client call, kept plain. This file: parts, their files and the
// session's collection of open parts.
using System;
using System.Collections.Generic;
using System.IO;
using NXOpen.Features;

namespace NXOpen
{
    public class BasePart : MarshalByRefObject
    {
        public enum CloseWholeTree { False, True }
        public enum CloseModified { DontCloseModified, CloseModified }
        public enum SaveComponents { False, True }
        public enum CloseAfterSave { False, True }
    }

    /// <summary>
    /// A part file holds a header line, then one line an expression: type, name, right-hand side
    /// and units, separated by tabs.
    /// </summary>
    public class Part : BasePart
    {
        public enum Units { Inches, Millimeters }

        internal const string Header = "NXOpen stand-in part file";
        private readonly PartCollection owner;
        internal bool Modified = true;

        internal Part(PartCollection owner, string path)
        {
            this.owner = owner;
            FullPath = path;
            Expressions = new ExpressionCollection(this);
            Curves = new LineCollection(this);
            Points = new PointCollection(this);
            Features = new FeatureCollection(this);
            Bodies = new ObjectCollection<Body>(this);
        }

        public string FullPath { get; private set; }
        public ExpressionCollection Expressions { get; private set; }
        public UnitCollection UnitCollection { get; } = new UnitCollection();
        public LineCollection Curves { get; private set; }
        public LineCollection Lines { get { return Curves; } }
        public PointCollection Points { get; private set; }
        public LayerManager Layers { get; } = new LayerManager();
        public ViewCollection Views { get; } = new ViewCollection();
        public FeatureCollection Features { get; private set; }
        public ObjectCollection<Body> Bodies { get; private set; }

        public void Save(SaveComponents saveComponents, CloseAfterSave closeAfterSave)
        {
            List<string> lines = new List<string> { Header };
            foreach (Expression expr in Expressions.ToArray())
                lines.Add(expr.Type + "\t" + expr.Name + "\t" + expr.RightHandSide + "\t" +
                          (expr.Units == null ? "" : expr.Units.Name));
            // Only the expressions are written, as tab-separated text; lines, points, features and
            // bodies are not saved, unlike an NX part file, which keeps them all.
            File.WriteAllLines(FullPath, lines);
            Modified = false;
        }

        public void Close(CloseWholeTree wholeTree, CloseModified closeModified, PartCloseResponses responses)
        {
            if (Modified && closeModified == CloseModified.DontCloseModified)
                throw new NXException("Part " + FullPath + " is modified");
            owner.Remove(this);
        }
    }

    public class PartCloseResponses : MarshalByRefObject
    {
    }

    /// <summary>
    /// Names the part that could not be loaded, if any, and why.
    /// </summary>
    public class PartLoadStatus : MarshalByRefObject
    {
        private readonly string name, description;

        internal PartLoadStatus(string name, string description)
        {
            this.name = name;
            this.description = description;
        }

        public int NumberUnloadedParts { get { return name == null ? 0 : 1; } }

        public string GetPartName(int index)
        {
            return name;
        }

        public string GetStatusDescription(int index)
        {
            return description;
        }
    }

    public class PartCollection : ObjectCollection<Part>
    {
        internal PartCollection() : base(null)
        {
        }

        public Part Work { get; private set; }

        public void SetWork(Part part)
        {
            Work = part;
        }

        public void SetDisplay(Part part, bool loadComponents, bool keepSettings, out PartLoadStatus status)
        {
            // This does nothing but report no unloaded parts, and the displayed part is not
            // changed, unlike NX.
            status = new PartLoadStatus(null, null);
        }

        /// <summary>
        /// A new part counts as modified until it is saved.
        /// </summary>
        public Part NewDisplay(string path, Part.Units units)
        {
            if (File.Exists(path))
                throw new NXException("File already exists");
            // The new part becomes neither the work part nor the displayed part here, whereas NX
            // makes it both.
            Part part = new Part(this, path);
            list.Add(part);
            return part;
        }

        public Part OpenDisplay(string path, out PartLoadStatus status)
        {
            if (!File.Exists(path))
                throw new NXException("File not found: " + path);
            string[] lines = File.ReadAllLines(path);
            if (lines.Length == 0 || lines[0] != Part.Header)
            {
                status = new PartLoadStatus(path, "not a part file");
                return null;
            }
            // As with NewDisplay, Work is left unchanged, while NX makes the opened part the work
            // part.
            Part part = new Part(this, path);
            for (int i = 1; i < lines.Length; i++)
            {
                string[] field = lines[i].Split('\t');
                Expression expr = part.Expressions.CreateExpression(field[0], field[1] + "=" + field[2]);
                if (field[3] != "")
                    expr.Units = new Unit(field[3]);
            }
            part.Modified = false;
            list.Add(part);
            status = new PartLoadStatus(null, null);
            return part;
        }

        /// <summary>
        /// DontCloseModified leaves the modified parts open.
        /// </summary>
        public void CloseAll(BasePart.CloseModified closeModified, PartCloseResponses responses)
        {
            foreach (Part part in ToArray())
                if (!part.Modified || closeModified == BasePart.CloseModified.CloseModified)
                    Remove(part);
        }

        internal void Remove(Part part)
        {
            list.Remove(part);
            if (Work == part)
                Work = null;
        }
    }
}
