/*
 * Prints the full path of the session's work part, or an error line when there is none.
 */
using NXOpen;

public class GetWorkPartCommand : NXClientCommand
{
    public GetWorkPartCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    public override void Execute ()
    {
	if (s.Parts != null && s.Parts.Work != null) {
	    PRLN (s.Parts.Work.FullPath);
	    return;
	}
	Error ("no work part");
    }
}
