/*
 * Makes an already open part both the displayed part and the work part; a part that is not open
 * throws NoSuchPartException and nothing is opened.
 */
using System;

using NXOpen;

public class SetWorkPartCommand : RequiredPartCommand
{
    public SetWorkPartCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    public override void Execute () // throws Exception
    {
	NXOpen.Part part = findPart (partfile);
	if (part == null)
	    throw new NoSuchPartException (partfile);
	PartLoadStatus status;
	s.Parts.SetDisplay (part, true, false, out status);
	s.Parts.SetWork (part);
	Okay ();
    }
}
