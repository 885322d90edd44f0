/*
 * Creates and displays a new inch-unit part and makes it the work part, but only when the path is
 * neither already open in the session nor present on disk.
 */
using NXOpen;

public class CreatePartCommand : RequiredPartCommand
{
    public CreatePartCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    public override void Execute ()
    {
	NXOpen.Part part = findPart (partfile);
	if (part != null) {
	    Error ("part file " + partfile + " is already open");
	    return;
	}
	// A relative path is checked against the process's current directory.
	if (System.IO.File.Exists (partfile)) {
	    Error ("part file " + partfile + " already exists in the file system");
	    return;
	}

	try {
	    part = s.Parts.NewDisplay (partfile, Part.Units.Inches);
	    s.Parts.SetWork (part);
	    Okay ();
	}
	catch (NXException nxe) {
	    Error (nxe.Message);
	}
    }
}
