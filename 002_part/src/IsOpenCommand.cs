/*
 * Prints yes when the named part is open in the session, otherwise no.
 */
using NXOpen;

public class IsOpenCommand : RequiredPartCommand
{
    public IsOpenCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    public override void Execute ()
    {
	PRLN (findPart (partfile) == null ? "no" : "yes");
    }
}
