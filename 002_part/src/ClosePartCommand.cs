/*
 * Closes one open part together with its whole assembly tree, optionally forcing modified parts
 * closed, and prints okay, the library's error message, or that the part was not found.
 */
using System;

using NXOpen;

public class ClosePartCommand : RequiredPartCommand
{
    private BasePart.CloseModified close_modified = BasePart.CloseModified.DontCloseModified;

    public ClosePartCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
	// Either force=true anywhere in the arguments or a literal third argument force, after the
	// command and the part name, selects CloseModified.
	string force = GetOption (args, "force");
	if ((force != null && force == "true") ||
	    (args.Length > 2 && args [2] == "force"))
	{
	    close_modified = BasePart.CloseModified.CloseModified;
	}
    }

    public override void Execute ()
    {
	Part part = findPart (partfile);
	if (part != null) {
	    try {
		part.Close (BasePart.CloseWholeTree.True,
			    close_modified,
			    null);
		Okay ();
	    }
	    catch (Exception nxe) {
		Error (nxe.Message);
	    }
	    return;
	}
	Error ("part not found");
    }
}
