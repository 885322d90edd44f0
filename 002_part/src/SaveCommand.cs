/*
 * Saves the part given by part= or the work part, together with its components, keeping it open;
 * when no part is found nothing is saved but okay is still printed.
 */
using NXOpen;

public class SaveCommand : OptionalPartCommand
{
    public SaveCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    private void doSave (Part part)
    {
	if (part != null) {
	    part.Save (BasePart.SaveComponents.True, BasePart.CloseAfterSave.False);
	}
    }

    public override void Execute ()
    {
	doSave (findPart (partfile));
	Okay ();
    }
}
