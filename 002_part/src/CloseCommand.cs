/*
 * Closes all open parts through the session's part collection with the DontCloseModified option,
 * then prints the okay line.
 */
using NXOpen;

public class CloseCommand : OptionalPartCommand
{
    public CloseCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    public override void Execute ()
    {
	s.Parts.CloseAll (BasePart.CloseModified.DontCloseModified, null);
	Okay ();
    }
}
