/*
 * Draws a fixed line from the origin to (50, 25, 15) in the work part, sets its color and layer,
 * makes that layer selectable and fits the work view.
 */
using NXOpen;

public class LineCommand : NXClientCommand
{
    public LineCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    public override void Execute ()
    {
	Point3d start = new Point3d (0, 0, 0);
	Point3d end = new Point3d (50, 25, 15);
	// Requires a work part.
	NXOpen.Line line = s.Parts.Work.Curves.CreateLine (start, end);
	line.Color = 3;
	line.Layer = 2;
	s.Parts.Work.Layers.SetState (2, Layer.State.Selectable);
	s.Parts.Work.Views.WorkView.Fit ();
	Okay ();
    }
}
