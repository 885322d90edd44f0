using NXOpen;

public class CreateCommand : RequiredPartCommand
{
    public CreateCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    /// <summary>
    /// If the part is already open, it only becomes the work part. A new part uses inches.
    /// </summary>
    public override void Execute ()
    {
	NXOpen.Part part = findPart (partfile);
	if (part != null) {
	    s.Parts.SetWork (part);
	    Okay ();
	    return;
	}
	try {
	    part = s.Parts.NewDisplay (partfile, Part.Units.Inches);
	    s.Parts.SetWork (part);
	    Okay ();
	}
	catch (NXException nxe) {
	    // A "File already exists" error is reported; any other library error is rethrown.
	    if (nxe.Message != "File already exists") {
		throw nxe;
	    }
	    Error (nxe.Message);
	}
    }
}
