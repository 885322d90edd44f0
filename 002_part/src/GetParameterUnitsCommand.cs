/*
 * Prints the unit name of a named Number expression from the part= part or the work part; an
 * expression without units prints an empty line, and one with units but another type prints an
 * error.
 */
using System;

using NXOpen;

public class GetParameterUnitsCommand : NXClientCommand
{
    private const string usage =
	"get_parameter_units <paramname> [<partfile>]";

    private string parameter_name;
    private string partfile;

    public GetParameterUnitsCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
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
	if (parameter_name == null)
	    return;
	Expression parameter = findExprByName (partfile, parameter_name);
	if (parameter == null) {
	    Error ("no parameter named `" + parameter_name + "' found");
	    return;
	}
	// Checked before the type, so a non-Number expression with no units prints an empty line
	// rather than the type error.
	if (parameter.Units == null) {
	    PRLN ();
	    return;
	}
	if (parameter.Type == "Number") {
	    PRLN (parameter.Units.Name);
	}
	else {
		Error ("units are available only for parameters of type Number, but `" + parameter_name + "' has type " + parameter.Type);
	}
    }
}
