/*
 * Parses width, style and two endpoints from an argument array, then Execute draws that line in
 * the work part on layer 2.
 */
using NXOpen;
using NXOpen.UF;

public class CreateLineCommand : GeometryCommand
{
    private Point3d u, v;

    public CreateLineCommand(Session s, UFSession ufs, string[] args) : base(s, ufs, args)
    {
        // Needs nine entries: width, style, then start and end x, y, z at indices 3 to 8; index 0
        // is not read.
        if (args.Length == 9)
        {
            width = getWidth(args[1]);
            style = getStyle(args[2]);

            // Parses with the current culture; bad text throws FormatException.
            double ux = System.Convert.ToDouble(args[3]);
            double uy = System.Convert.ToDouble(args[4]);
            double uz = System.Convert.ToDouble(args[5]);

            double vx = System.Convert.ToDouble(args[6]);
            double vy = System.Convert.ToDouble(args[7]);
            double vz = System.Convert.ToDouble(args[8]);

            u = new Point3d(ux, uy, uz);
            v = new Point3d(vx, vy, vz);
        }
        else throw new NXClientException("the create_line command requires eight (8) arguments");
    }

    public override void Execute()
    {
        Line line = s.Parts.Work.Curves.CreateLine(u, v);
        line.LineFont = style;
        line.LineWidth = width;
        line.Layer = 2;

        // Makes layer 2 selectable so the new line can be picked.
        s.Parts.Work.Layers.SetState(2, Layer.State.Selectable);  
        s.Parts.Work.Views.WorkView.Fit();

        Okay();
    }
}
