/*
 * Prints the full path of each part loaded in the session, one per line, with no okay line.
 */
using NXOpen;

public class GetOpenPartsCommand : NXClientCommand
{
    public GetOpenPartsCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    public override void Execute ()
    {
	foreach (NXOpen.Part part in s.Parts.ToArray ()) {
	    PRLN (part.FullPath);
	}
    }
}
