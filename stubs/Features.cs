// Stand-in for the CAD host's API (assembly NXOpen), not the host itself: only the types and
// members that the service and the client call, kept plain. This file: solid features and their
// builders.
using System;

namespace NXOpen.Features
{
    public class Feature : TaggedObject
    {
        internal FeatureBuilder builder;
    }

    public class Block : Feature
    {
    }

    public class Cone : Feature
    {
    }

    public class Cylinder : Feature
    {
    }

    public class Sphere : Feature
    {
    }

    /// <summary>
    /// With null a new builder; with a feature the builder that holds that feature's parameters.
    /// </summary>
    public class FeatureCollection : ObjectCollection<Feature>
    {
        internal FeatureCollection(Part part) : base(part)
        {
        }

        public BlockFeatureBuilder CreateBlockFeatureBuilder(Feature block)
        {
            // Passing a feature gives back the same builder that made it, not a new editing
            // builder as in NX, so changes to its expressions reach the committed feature at once,
            // without the further Commit that NX needs.
            return block == null ? new BlockFeatureBuilder(part) : (BlockFeatureBuilder)block.builder;
        }

        public ConeBuilder CreateConeBuilder(Feature cone)
        {
            return cone == null ? new ConeBuilder(part) : (ConeBuilder)cone.builder;
        }

        public CylinderBuilder CreateCylinderBuilder(Feature cylinder)
        {
            return cylinder == null ? new CylinderBuilder(part) : (CylinderBuilder)cylinder.builder;
        }

        public SphereBuilder CreateSphereBuilder(Feature sphere)
        {
            return sphere == null ? new SphereBuilder(part) : (SphereBuilder)sphere.builder;
        }
    }

    /// <summary>
    /// Commit adds the feature and its solid body to the part, once.
    /// </summary>
    public class FeatureBuilder : MarshalByRefObject
    {
        private readonly Part part;
        private readonly Feature feature;

        internal FeatureBuilder(Part part, Feature feature)
        {
            this.part = part;
            this.feature = feature;
            feature.builder = this;
        }

        /// <summary>
        /// A size: a Number evaluated in the builder's part.
        /// </summary>
        protected Expression Size()
        {
            return new Expression(part, "Number", null, "0");
        }

        public Feature Commit()
        {
            // A second Commit adds nothing and returns the same feature, and the body made here
            // holds no geometry, only a journal identifier.
            if (!part.Features.list.Contains(feature))
            {
                part.Features.Add(feature);
                part.Bodies.Add(new Body(part, feature));
            }
            return feature;
        }

        public Feature CommitFeature()
        {
            return Commit();
        }

        public Feature GetObject()
        {
            return feature;
        }
    }

    public class BlockFeatureBuilder : FeatureBuilder
    {
        internal BlockFeatureBuilder(Part part) : base(part, new Block())
        {
            Length = Size();
            Width = Size();
            Height = Size();
        }

        public Point3d Origin { get; set; }
        public Expression Length { get; private set; }
        public Expression Width { get; private set; }
        public Expression Height { get; private set; }

        public void SetLength(string length)
        {
            Length.RightHandSide = length;
        }

        public void SetWidth(string width)
        {
            Width.RightHandSide = width;
        }

        public void SetHeight(string height)
        {
            Height.RightHandSide = height;
        }
    }

    public class ConeBuilder : FeatureBuilder
    {
        internal ConeBuilder(Part part) : base(part, new Cone())
        {
            Height = Size();
            BaseDiameter = Size();
            TopDiameter = Size();
        }

        public Axis Axis { get; } = new Axis();
        public Expression Height { get; private set; }
        public Expression BaseDiameter { get; private set; }
        public Expression TopDiameter { get; private set; }
    }

    public class CylinderBuilder : FeatureBuilder
    {
        internal CylinderBuilder(Part part) : base(part, new Cylinder())
        {
            Diameter = Size();
        }

        public Axis Axis { get; } = new Axis();
        public Expression Diameter { get; private set; }
        public Point3d Origin { get { return Axis.Origin; } }
        public Vector3d Direction { get { return Axis.Direction.Vector; } }
    }

    public class SphereBuilder : FeatureBuilder
    {
        internal SphereBuilder(Part part) : base(part, new Sphere())
        {
            Diameter = Size();
        }

        public Point CenterPoint { get; set; }
        public Expression Diameter { get; private set; }
    }
}
