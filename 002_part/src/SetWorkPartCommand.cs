using System;

using NXOpen;

public class SetWorkPartCommand : RequiredPartCommand
{
    public SetWorkPartCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    /// <summary>
    /// An unknown part throws instead of printing an error.
    /// </summary>
    public override void Execute () // throws Exception
    {
	NXOpen.Part part = findPart (partfile);
	if (part == null)
	    throw new NoSuchPartException (partfile);
	// This local hides the session field, hence the use of this.s below.
	PartLoadStatus s;
	// The part is displayed before it is made the work part.
	this.s.Parts.SetDisplay (part, true, false, out s);
	this.s.Parts.SetWork (part);
	Okay ();
    }
}
