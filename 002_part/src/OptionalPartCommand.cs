/*
 * Commands whose part is given only by part=; without it partfile stays null and findPart uses the
 * work part.
 */
using NXOpen;

public class OptionalPartCommand : PartCommand
{
    public OptionalPartCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
	partfile = GetOption (args, part_option_name);
    }
}
