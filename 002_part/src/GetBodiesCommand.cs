/*
 * Lists the bodies of one part, the part= option or else the work part, throwing
 * NoSuchPartException when no part is found, in debug, record or plain form.
 */
using NXOpen;

public class GetBodiesCommand : OptionalPartCommand
{
    public GetBodiesCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    private void doGetBodies (NXOpen.Part part)
    {
	if (debug_output) {
	    int count = 0;
	    foreach (Body body in part.Bodies.ToArray ()) {
		count++;
		PR ("BODY #" + count + ": ");
		PR ("Name = " + body.Name);
		PR ("Tag = " + body.Tag);
		PRLN ();
	    }
	}
	else if (useRecordConstructor) {
	    foreach (Body body in part.Bodies.ToArray ()) {
		BeginRec ();
		// The name field is written only when it is non-empty; owner goes last through LRF so the
		// record has no trailing comma.
		if (body.Name != null && body.Name != "") {
		    RF ("name", body.Name);
		}
		RF ("journalIdentifier", body.JournalIdentifier);
		RF ("tag", body.Tag);
		RF ("density", body.Density);
		RF ("solid?", body.IsSolidBody);
		RF ("sheet?", body.IsSheetBody);
		LRF ("owner", body.OwningPart.FullPath);
		EndRec ();
	    }
	}
	else {
	    // Plain mode prints one journal identifier per line.
	    foreach (Body body in part.Bodies.ToArray ()) {
		PRLN (body.JournalIdentifier);
	    }
	}
    }

    public override void Execute ()
    {
	NXOpen.Part part = findPart (partfile);
	if (part == null)
	    throw new NoSuchPartException (partfile);
	doGetBodies (part);
    }
}
