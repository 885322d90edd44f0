/*
 * Shared base holding the part path that the part-based subclasses fill in their constructors.
 */
using NXOpen;

public class PartCommand : NXClientCommand
{
    protected string partfile;

    public PartCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }
}
