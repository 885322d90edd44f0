/*
 * Turns tokenized text commands into geometry operations on the session's work part. Each command
 * class checks and parses its argument array in its constructor and does its work in an overridden
 * Execute. Create commands build a line or a block, cone, cylinder or sphere feature, refit the
 * work view and print the new object's tag. Query commands take such a tag, look it up in the work
 * part and print one property of it. GeometryCommand holds the width and style parsing and the tag
 * lookups the subclasses share. Bad argument counts or numbers throw from the constructor, while
 * an unknown tag at Execute time is reported through Error instead.
 */
using System;
using NXOpen;
using NXOpen.UF;
using Features = NXOpen.Features;

// This class contains definitions for all the commands that can be used 
// to control NX.

public class GeometryCommand : NXClientCommand 
{
  /// <summary>
  /// Only forwards to NXClientCommand, so width and style keep their enum default values until a
  /// subclass assigns them.
  /// </summary>
  protected GeometryCommand(Session s, UFSession ufs, String[] args) : base(s, ufs, args) {}

  /// <summary>
  /// Among the commands here, width and style are assigned only by CreateSegmentCommand's
  /// constructor and applied to the created line in its Execute.
  /// </summary>
  protected DisplayableObject.ObjectWidth width;
  protected DisplayableObject.ObjectFont style;

  /// <summary>
  /// Matching is exact and case-sensitive because String == compares ordinally, so any other text,
  /// including null or "Thick", falls back to Normal rather than failing.
  /// </summary>
  protected static DisplayableObject.ObjectWidth getWidth(String width) {
    if (width == "normal")      return DisplayableObject.ObjectWidth.Normal;
    else if (width == "thick")  return DisplayableObject.ObjectWidth.Thick;
    else if (width == "thin")   return DisplayableObject.ObjectWidth.Thin;
    else                        return DisplayableObject.ObjectWidth.Normal; 
  }
  /// <summary>
  /// Follows the same fallback rule as getWidth, defaulting to Solid. Both spellings of centreline
  /// map to Centerline, and "longDashed" and "dottedDashed" must match that camel case exactly.
  /// </summary>
  protected static DisplayableObject.ObjectFont getStyle(String style) {

    if (style == "solid")           return DisplayableObject.ObjectFont.Solid;
    else if (style == "dashed")     return DisplayableObject.ObjectFont.Dashed;
    else if (style == "phantom")    return DisplayableObject.ObjectFont.Phantom;
    else if (style == "centerline" 
          || style == "centreline") return DisplayableObject.ObjectFont.Centerline;
    else if (style == "dotted")     return DisplayableObject.ObjectFont.Dotted;
    else if (style == "longDashed") return DisplayableObject.ObjectFont.LongDashed;
    else if (style == "dottedDashed") return DisplayableObject.ObjectFont.DottedDashed;
    else                            return DisplayableObject.ObjectFont.Solid;
  }

  /// <summary>
  /// Resolves the part through findPart and throws NoSuchPartException when that yields null, so a
  /// bad part name fails loudly while a bad tag still just returns null.
  /// </summary>
  protected Line findSegment(Tag tag, String partfile) {
    Part part = findPart(partfile);
    if (part == null) throw new NoSuchPartException(partfile);
    return findSegment(tag, part);
  }
 
  /// <summary>
  /// Scans an array snapshot of the part's lines, comparing Tag values, and returns the first match
  /// or null. Cost grows with the number of lines in the part.
  /// </summary>
  protected Line findSegment(Tag tag, Part part) {
    Line[] lines = part.Lines.ToArray();
    for (int i=0;i<lines.Length;++i) {
      if (lines[i].Tag == tag)
        return lines[i];
    }
    return null;
  }

  /// <summary>
  /// Searches whatever part is the session's work part when it is called, so a tag created while
  /// another part was work is not found here.
  /// </summary>
  protected Line findSegment(Tag tag) {
    return findSegment(tag, s.Parts.Work);
  }

  /// <summary>
  /// Uses the same part resolution and exception rule as the findSegment overload that takes a part
  /// file.
  /// </summary>
  protected Body findBody(Tag tag, String partfile) {
    Part part = findPart(partfile);
    if (part == null) throw new NoSuchPartException(partfile);
    return findBody(tag, part);
  }

  protected Body findBody(Tag tag, Part part) {
    Body[] elems = part.Bodies.ToArray();
    for (int i=0;i<elems.Length;++i) {
      if (elems[i].Tag == tag)
        return elems[i];
    }
    return null;
  }

  protected Body findBody(Tag tag) {
    return findBody(tag, s.Parts.Work);
  }

  /// <summary>
  /// Scans every feature of the part, not one kind only, so a block's tag can come back to a cone
  /// query. Callers filter the result with an as-cast and treat null as "no such" shape.
  /// </summary>
  protected Features.Feature findFeature(Tag tag, Part part) {
    Features.Feature[] elems = part.Features.ToArray();
    for (int i=0;i<elems.Length;++i) {
      if (elems[i].Tag == tag)
        return elems[i];
    }
    return null;
  }

  protected Features.Feature findFeature(Tag tag, String partfile) {
    Part part = findPart(partfile);
    if (part == null) throw new NoSuchPartException(partfile);
    return findFeature(tag, part);
  }

  /// <summary>
  /// All block, cone, cylinder and sphere queries go through this overload, so they see only
  /// features of the current work part.
  /// </summary>
  protected Features.Feature findFeature(Tag tag) {
    return findFeature(tag, s.Parts.Work);
  }
}
  
/// <summary>
/// Expects args[0] as the command word plus eight values, hence the exact count of nine. The width
/// and style words go through the lenient parsers, while the coordinates must parse as doubles.
/// </summary>
public class CreateSegmentCommand : GeometryCommand
{
  private NXOpen.Point3d u, v;
  private const String usage = "create_segment <width> <style> <from_x> <from_y> <from_z> <to_x> <to_y> <to_z>";

  public CreateSegmentCommand(Session s, UFSession ufs, String[] args) : base(s, ufs, args) {
    if (args.Length != 9)  
      throw new NXClientException(usage);
    this.width = getWidth(args[1]);
    this.style = getStyle(args[2]);
    // These local arrays hide the fields u and v, which is why the fields are assigned through
    // this. below.
    double[] u = new double[3],v = new double[3];
    u[0] = Convert.ToDouble(args[3]);
    u[1] = Convert.ToDouble(args[4]);
    u[2] = Convert.ToDouble(args[5]);
    v[0] = Convert.ToDouble(args[6]);
    v[1] = Convert.ToDouble(args[7]);
    v[2] = Convert.ToDouble(args[8]);
    this.u = new NXOpen.Point3d(u[0],u[1],u[2]);
    this.v = new NXOpen.Point3d(v[0],v[1],v[2]);
  }

  public override void Execute() {
    // The line is created in the work part first, and font and width are then set on the returned
    // object.
    NXOpen.Line line = s.Parts.Work.Curves.CreateLine(u,v);
    line.LineFont = style;
    line.LineWidth = width; 
    // The line goes on layer 2, and layer 2 is then made selectable, so the new line can be picked
    // whatever state that layer had before.
    line.Layer = 2;
    s.Parts.Work.Layers.SetState(2, Layer.State.Selectable);
    // Fit rescales the work view to the part's contents so the new geometry is in view.
    s.Parts.Work.Views.WorkView.Fit();
    // The tag is printed as a decimal integer, which is the form segment_start, segment_end and
    // segment_length parse back with Convert.ToInt32.
    PRLN("" + line.Tag);
  }
}

public class SegmentStartCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "segment_start <segment_tag>";

  /// <summary>
  /// Only args[1] is read. The check is a minimum rather than an exact count, so extra arguments
  /// are ignored.
  /// </summary>
  public SegmentStartCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length < 2)  
      throw new NXClientException(usage);
    // The text is parsed as a 32-bit signed integer and cast to Tag. For example, "12345" becomes
    // tag 12345, and text out of that range throws OverflowException.
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    Line line = findSegment(tag);
    // A tag not found among the work part's lines goes to Error, and no point is printed.
    if (line == null)      Error("no such segment");
    else                   PRLN(line.StartPoint.ToString());
  }
}

public class SegmentEndCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "segment_end <segment_tag>";

  /// <summary>
  /// Parses its argument exactly like SegmentStartCommand: a minimum count and an Int32 tag.
  /// </summary>
  public SegmentEndCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length < 2)  
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    // Looks up the same work-part line as segment_start but prints its end point.
    Line line = findSegment(tag);
    if (line == null)      Error("no such segment");
    else                   PRLN(line.EndPoint.ToString());
  }
}

public class SegmentLengthCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "segment_length <segment_tag>";

  public SegmentLengthCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length < 2)  
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    Line line = findSegment(tag);
    // The double from GetLength is concatenated into a string with default number formatting.
    if (line == null)      Error("no such segment");
    else          PRLN("" + line.GetLength());
  }
}


/// <summary>
/// Unlike the origin, the three lengths stay raw strings and are given to the builder as expression
/// text, so nothing here checks that they are numeric.
/// </summary>
public class CreateBlockCommand : GeometryCommand
{
  private NXOpen.Point3d origin; 
  private String xlen;
  private String ylen;
  private String zlen;
  private const String usage = "create_block <origin_x> <origin_y> <origin_z> <xlen> <ylen> <zlen>";

  public CreateBlockCommand(Session s, UFSession ufs, String[] args) : base(s, ufs, args) {
    if (args.Length != 7)
      throw new NXClientException(usage);
    double[] u = new double[3];
    u[0] = Convert.ToDouble(args[1]);
    u[1] = Convert.ToDouble(args[2]);
    u[2] = Convert.ToDouble(args[3]);
    this.origin = new NXOpen.Point3d(u[0],u[1],u[2]);
    xlen = args[4]; ylen = args[5]; zlen = args[6];
  }

  public override void Execute() {
    // Passing null asks for a builder that makes a new block rather than editing an existing one.
    NXOpen.Features.BlockFeatureBuilder builder =
      s.Parts.Work.Features.CreateBlockFeatureBuilder(null);
    builder.Origin = origin;
    builder.SetLength(xlen);
    builder.SetWidth(ylen);
    builder.SetHeight(zlen);
    
    // Both commits run on the same builder, and the tag printed afterwards comes from
    // builder.GetObject().
    builder.Commit();
    builder.CommitFeature();

    s.Parts.Work.Views.WorkView.Fit();
    PRLN(""+builder.GetObject().Tag);
  }
}

public class BlockOriginCommand : GeometryCommand
{
  private Tag tag;
  private const string usage = "block_origin <block_tag>";

  public BlockOriginCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length < 2)
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    // A tag that belongs to some other feature type fails the cast, becomes null and produces "no
    // such block".
    Features.Block block = findFeature(tag) as Features.Block;
    if (block == null) {
      Error("no such block"); return;
    }
    // A builder created on the existing block exposes its current parameters. Here it is only
    // read, never committed.
    Features.BlockFeatureBuilder builder = 
      GetSession().Parts.Work.Features.CreateBlockFeatureBuilder(block);
    PRLN(builder.Origin.ToString());
  }
}

public class BlockHeightCommand : GeometryCommand
{
  private Tag tag;
  private const string usage = "block_height <block_tag>";

  public BlockHeightCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length < 2)
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() 
  {
    Features.Block block = findFeature(tag) as Features.Block;
    if (block == null) { Error("no such block"); return; }
    Features.BlockFeatureBuilder builder = 
      GetSession().Parts.Work.Features.CreateBlockFeatureBuilder(block);
    // Height is an expression. Its right-hand side text is printed, or an empty line if that text
    // is null.
    PRLN(builder.Height.RightHandSide ?? "");
  }
}

public class BlockWidthCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "block_width <block_tag>";

  public BlockWidthCommand(Session s, UFSession ufs, String[] args) : base(s, ufs, args) {
    if (args.Length < 2)
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    Features.Block block = findFeature(tag) as Features.Block;
    if (block == null) { Error("no such block"); return; }
    Features.BlockFeatureBuilder builder = 
      GetSession().Parts.Work.Features.CreateBlockFeatureBuilder(block);
    // Reads the width expression text the same way, with the same empty-line fallback for null.
    PRLN(builder.Width.RightHandSide ?? "");
  }
}

public class BlockLengthCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "block_length <block_tag>";

  public BlockLengthCommand(Session s, UFSession ufs, String[] args) : base(s, ufs, args) {
    if (args.Length < 2)
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    Features.Block block = findFeature(tag) as Features.Block;
    // Uses if/else instead of an early return. Either form keeps the builder from being created
    // for a missing block.
    if (block == null) { 
      Error("no such block"); 
    }
    else {
      Features.BlockFeatureBuilder builder = 
        GetSession().Parts.Work.Features.CreateBlockFeatureBuilder(block);
      PRLN(builder.Length.RightHandSide ?? "");
    }
  }
}

/// <summary>
/// Ten arguments including the command word. Origin and direction must parse as doubles, while
/// height and both diameters stay expression strings.
/// </summary>
public class CreateConeCommand : GeometryCommand 
{
  private Point3d origin;
  private Vector3d direction;
  private String height;
  private String basediam;
  private String topdiam;
  private const String usage = "create_cone <origin_x> <origin_y> <origin_z> <dir_x> <dir_y> <dir_z> <height> <basediam> <topdiam>";

  public CreateConeCommand(Session s, UFSession ufs, String[] args) : base(s, ufs, args) {
    if (args.Length != 10)  
      throw new NXClientException(usage);
    origin = new Point3d(Convert.ToDouble(args[1]),
                         Convert.ToDouble(args[2]),
                         Convert.ToDouble(args[3]));
    direction = new Vector3d(Convert.ToDouble(args[4]),
                             Convert.ToDouble(args[5]),
                             Convert.ToDouble(args[6]));
    height = args[7];
    basediam = args[8];
    topdiam = args[9];
  }

  public override void Execute() {
    Features.ConeBuilder builder = 
      s.Parts.Work.Features.CreateConeBuilder(null);
    // The three dimensions are set as expression text, so values like "20" or other expression
    // text pass through unchanged.
    builder.Height.RightHandSide = height;
    builder.BaseDiameter.RightHandSide = basediam;
    builder.TopDiameter.RightHandSide = topdiam;
    // The direction vector is passed as given, not normalized here. Together with the axis point,
    // it places the cone.
    builder.Axis.Direction.Vector = direction;
    builder.Axis.Point.SetCoordinates(origin);

    builder.Commit();
    builder.CommitFeature();

    s.Parts.Work.Views.WorkView.Fit();

    PRLN(""+builder.GetObject().Tag);
  }
}

public class ConeOriginCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "cone_origin <cone_tag>";

  public ConeOriginCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length < 2)
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    // Same tag lookup and as-cast filtering as the block queries, here against Features.Cone.
    Features.Cone cone = findFeature(tag) as Features.Cone;
    if (cone == null) { Error("no such cone"); return; }
    Features.ConeBuilder builder = GetSession().Parts.Work.Features.CreateConeBuilder(cone);
    // Reads the origin from the axis of a builder that edits the found cone. The builder is never
    // committed.
    PRLN(builder.Axis.Origin.ToString());
  }
}

public class ConeDirectionCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "cone_direction <cone_tag>";

  public ConeDirectionCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length < 2)
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    Features.Cone cone = findFeature(tag) as Features.Cone;
    if (cone == null) { Error("no such cone"); return; }
    Features.ConeBuilder builder = GetSession().Parts.Work.Features.CreateConeBuilder(cone);
    // Prints the axis direction vector exactly as the builder reports it.
    PRLN(builder.Axis.Direction.Vector.ToString());
  }
}

public class ConeBaseRadiusCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "cone_baseradius <cone_tag>";

  public ConeBaseRadiusCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length < 2)
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    Features.Cone cone = findFeature(tag) as Features.Cone;
    if (cone == null) { Error("no such cone"); return; }
    Features.ConeBuilder builder = GetSession().Parts.Work.Features.CreateConeBuilder(cone);
    // Prints the stored base diameter expression text without any null fallback.
    PRLN(builder.BaseDiameter.RightHandSide);
  }
}

public class ConeTopRadiusCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "cone_topradius <cone_tag>";

  public ConeTopRadiusCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length < 2)
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    Features.Cone cone = findFeature(tag) as Features.Cone;
    if (cone == null) { Error("no such cone"); return; }
    Features.ConeBuilder builder = GetSession().Parts.Work.Features.CreateConeBuilder(cone);
    // Prints the stored top diameter expression text.
    PRLN(builder.TopDiameter.RightHandSide);
  }
}

public class ConeHeightCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "cone_height <cone_tag>";

  public ConeHeightCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length < 2)
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    Features.Cone cone = findFeature(tag) as Features.Cone;
    if (cone == null) { Error("no such cone"); return; }
    Features.ConeBuilder builder = GetSession().Parts.Work.Features.CreateConeBuilder(cone);
    // Prints the stored height expression text.
    PRLN(builder.Height.RightHandSide);
  }
}

/// <summary>
/// Unlike the cone and sphere, the size value is parsed as a double, so non-numeric text fails at
/// construction rather than in the builder.
/// </summary>
public class CreateCylinderCommand : GeometryCommand
{
  private Point3d origin;
  private Vector3d direction;
  private double diam;
  private const String usage = "create_cylinder <origin_x> <origin_y> <origin_z> <dir_x> <dir_y> <dir_z> <radius>";

  public CreateCylinderCommand(Session s, UFSession ufs, String[] args) : base(s, ufs, args) {
    if (args.Length != 8)  
      throw new NXClientException(usage);
    origin = new Point3d(Convert.ToDouble(args[1]),
                         Convert.ToDouble(args[2]),
                         Convert.ToDouble(args[3]));
    direction = new Vector3d(Convert.ToDouble(args[4]),
                             Convert.ToDouble(args[5]),
                             Convert.ToDouble(args[6]));
    // Stored as the cylinder's diameter and used that way in Execute.
    this.diam = Convert.ToDouble(args[7]);
  }

  public override void Execute() {
    Features.CylinderBuilder builder = 
      s.Parts.Work.Features.CreateCylinderBuilder(null);
    builder.Axis.Direction.Vector = direction;
    builder.Axis.Point.SetCoordinates(origin);
    // The parsed double is turned back into expression text with Convert.ToString under the
    // current culture. For input "12.5", the text is "12.5".
    builder.Diameter.RightHandSide = Convert.ToString(diam);

    builder.Commit();
    builder.CommitFeature();
    
    s.Parts.Work.Views.WorkView.Fit();

    PRLN(""+builder.GetObject().Tag);
  }
}

public class CylinderOriginCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "cylinder_origin <cyl_tag>";

  public CylinderOriginCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length < 2)
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    Features.Cylinder cylinder = findFeature(tag) as Features.Cylinder;
    if (cylinder == null) { Error("no such cylinder"); return; }
    // A builder on the found cylinder is used only to read its origin.
    Features.CylinderBuilder builder = 
      GetSession().Parts.Work.Features.CreateCylinderBuilder(cylinder);
    PRLN(builder.Origin.ToString());
  }
}

public class CylinderDirectionCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "cylinder_direction <cyl_tag>";

  public CylinderDirectionCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length < 2)
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    Features.Cylinder cylinder = findFeature(tag) as Features.Cylinder;
    // A missing or non-cylinder tag reports an error, and the else branch is skipped.
    if (cylinder == null) {
      Error("no such cylinder"); 
    }
    else{
      Features.CylinderBuilder builder = 
        GetSession().Parts.Work.Features.CreateCylinderBuilder(cylinder);
      // Prints the builder's Direction through its ToString.
      PRLN(builder.Direction.ToString());
    }
  }
}

public class CylinderRadiusCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "cylinder_radius <cyl_tag>";

  public CylinderRadiusCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length < 2)
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    Features.Cylinder cylinder = findFeature(tag) as Features.Cylinder;
    if (cylinder == null) { Error("no such cylinder"); }
    else {
      Features.CylinderBuilder builder = GetSession().Parts.Work.Features.CreateCylinderBuilder(cylinder);
      // Prints the diameter expression text of the found cylinder.
      PRLN(builder.Diameter.RightHandSide);
    }
  }
}

public class CreateSphereCommand : GeometryCommand
{
  /// <summary>
  /// The diameter comes first and the centre coordinates after it, the reverse of the other create
  /// commands.
  /// </summary>
  private const String usage = "create_sphere <diam> <cent_x> <cent_y> <cent_z>";
  private String diameter;
  private NXOpen.Point centre;

  public CreateSphereCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length != 5)
      throw new NXClientException(usage);
    // Kept as raw expression text, unlike the centre coordinates, which must parse as doubles.
    diameter = args[1];
    double[] u = new double[3];
    u[0] = Convert.ToDouble(args[2]);
    u[1] = Convert.ToDouble(args[3]);
    u[2] = Convert.ToDouble(args[4]);
    NXOpen.Point3d ucoords = new NXOpen.Point3d(u[0],u[1],u[2]);
    // The centre point object is created in the work part already in the constructor, so building
    // this command adds a point even if Execute never runs.
    centre = s.Parts.Work.Points.CreatePoint(ucoords);
  }

  public override void Execute() {
    Features.SphereBuilder builder = 
      s.Parts.Work.Features.CreateSphereBuilder(null);
    // The builder refers to the point object made at construction time, not to bare coordinates.
    builder.CenterPoint = centre;
    builder.Diameter.RightHandSide = diameter;

    builder.Commit();
    builder.CommitFeature();

    // Refits the view after both commits so the new sphere is visible.
    s.Parts.Work.Views.WorkView.Fit();

    PRLN(""+builder.GetObject().Tag);
  }
}

public class SphereCentreCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "sphere_centre <sphere_tag>";

  public SphereCentreCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) 
  {
    if (args.Length < 2)
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    // A tag for any other feature type fails the cast and produces "no such sphere".
    Features.Sphere sphere = findFeature(tag) as Features.Sphere;
    if (sphere == null) { Error("no such sphere"); return; }
    Features.SphereBuilder builder = GetSession().Parts.Work.Features.CreateSphereBuilder(sphere);
    // CenterPoint is a point object, so its Coordinates give the position that is printed.
    PRLN(builder.CenterPoint.Coordinates.ToString());
  }
}

public class SphereRadiusCommand : GeometryCommand
{
  private Tag tag;
  private const String usage = "sphere_radius <sphere_tag>";

  public SphereRadiusCommand(Session s, UFSession ufs, String[] args) 
    : base(s, ufs, args) {
    if (args.Length < 2)
      throw new NXClientException(usage);
    tag = (Tag)Convert.ToInt32(args[1]);
  }

  public override void Execute() {
    Features.Sphere sphere = findFeature(tag) as Features.Sphere;
    if (sphere == null) { Error("no such sphere"); return; }
    Features.SphereBuilder builder = GetSession().Parts.Work.Features.CreateSphereBuilder(sphere);
    // The expression object itself is read rather than its text so its type can be checked and its
    // value divided.
    NXOpen.Expression diam = builder.Diameter;
    // Only an expression of type "Number" has a usable real Value. Anything else is reported with
    // its type name, and nothing is printed.
    if (diam.Type != "Number") {
      Error("sphere radius must be real valued, but received value of type "
            + diam.Type);
      return;
    }
    else {
      // Half the diameter is printed. A value of 10 prints "5", and 7 prints "3.5".
      PRLN("" + (diam.Value/2));
    }
  }
}
