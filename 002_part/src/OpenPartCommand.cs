/*
 * Makes a part the work part, reusing it if it is already open, otherwise opening and displaying
 * it from disk and failing when any of its parts could not be loaded.
 */
using NXOpen;

public class OpenPartCommand : RequiredPartCommand
{
    public OpenPartCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    public override void Execute ()
    {
	NXOpen.Part part = findPart (partfile);
	if (part != null) {
	    s.Parts.SetWork (part);
	    Okay ();
	    return;
	}
	PartLoadStatus status;
	try {
	    part = s.Parts.OpenDisplay (partfile, out status);
	    // Only the first unloaded part is named; this NXClientException is not an NXException, so
	    // the catch below does not take it and it leaves Execute.
	    if (status.NumberUnloadedParts > 0) {
		throw new NXClientException ("unable to open part \"" +
					      status.GetPartName (0) +
					      "\": " +
					      status.GetStatusDescription (0));
	    }
	    s.Parts.SetWork (part);
	    Okay ();
	}
	catch (NXException nxe) {
	    // Only the library's File already exists error becomes an error line; any other
	    // NXException is rethrown.
	    if (nxe.Message != "File already exists") {
		throw nxe;
	    }
	    Error (nxe.Message);
	}
    }
}
