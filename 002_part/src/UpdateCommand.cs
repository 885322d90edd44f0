/*
 * Runs a session-wide update through doUpdate and prints okay unless the update reports errors.
 */
using NXOpen;

public class UpdateCommand : OptionalPartCommand
{
    public UpdateCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    public override void Execute ()
    {
	doUpdate ();
	Okay ();
    }
}
