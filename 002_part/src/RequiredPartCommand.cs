/*
 * Takes the part from part= or else the first argument after the command name; with no arguments
 * it prints a usage error and partfile stays null.
 */
using NXOpen;

public class RequiredPartCommand : PartCommand
{
    public RequiredPartCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
	if (args.Length > 1) {
	    partfile = GetOption (args, part_option_name);
	    if (partfile == null) {
		partfile = args [1];
	    }
	}
	else {
	    Error (name + " part=<partfile>");
	}
    }
}
