/*
 * Prints the equation of a named expression from the part= part or the work part; String
 * expressions come out as name=\"text\" with backslash-escaped quotes, and a null equation prints
 * an empty line.
 */
using System;

using NXOpen;

public class GetParameterEquationCommand : NXClientCommand
{
    private const string usage =
	"get_parameter_equation <paramname> [<partfile>]";

    private string parameter_name;
    private string partfile;

    public GetParameterEquationCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
	if (args.Length < 2) {
	    Error (usage);
	    return;
	}

	parameter_name = args [1];
	partfile = GetOption (args, part_option_name, 1);
    }

    public override void Execute ()
    {
	if (parameter_name == null)
	    return;
	Expression parameter = findExprByName (partfile, parameter_name);
	if (parameter == null) {
	    Error ("no parameter named `" + parameter_name + "' found");
	    return;
	}
	// For a String expression s holding abc this prints s=\"abc\", with the backslashes kept in
	// the output.
	if (parameter.Type == "String") {
	    PRLN (parameter.Name + "=\\\"" + parameter.StringValue + "\\\"");
	    return;
	}
	PRLN (parameter.Equation == null ? "" : parameter.Equation);
    }
}
