/*
 * Prints the type name of a named expression from the part given by part= or else the work part,
 * or an empty line when the type is null; an unknown name prints an error line.
 */
using System;

using NXOpen;

public class GetParameterTypeCommand : NXClientCommand
{
    private const string usage =
	"get_parameter_type <paramname> [<partfile>]";

    private string parameter_name;
    private string partfile;

    public GetParameterTypeCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
	if (args.Length < 2) {
	    Error (usage);
	    return;
	}
	parameter_name = args [1];
	partfile = GetOption (args, part_option_name, 1);
    }

    public override void Execute () // throws Exception
    {
	// Null only when the constructor printed usage for too few arguments.
	if (parameter_name == null)
	    return;
	Expression parameter = findExprByName (partfile, parameter_name);
	if (parameter == null) {
	    Error ("no parameter named `" + parameter_name + "' found");
	    return;
	}
	if (parameter.Type == null) {
	    PRLN ();
	}
	else {
	    PRLN (parameter.Type);
	}
    }
}
