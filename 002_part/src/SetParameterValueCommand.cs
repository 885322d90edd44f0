/*
 * Replaces the right-hand side of an existing named expression with the given text, updates the
 * session and prints okay; an unknown name prints an error and nothing is created.
 */
using System;

using NXOpen;

public class SetParameterValueCommand : NXClientCommand
{
    private const string usage =
	"set_parameter_value <paramname> <value> [<partfile>]";

    private string parameter_name;
    private string parameter_value;
    private string partfile;

    public SetParameterValueCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
	if (args.Length < 3) {
	    Error (usage);
	    return;
	}
	parameter_name = args [1];
	parameter_value = args [2];
	partfile = GetOption (args, part_option_name, 2);
    }

    public override void Execute () // throws Exception
    {
	if (parameter_name == null)
	    return;
	Expression expr = findExprByName (partfile, parameter_name);
	if (expr == null) {
	    Error ("no expression named `" + parameter_name + "' found");
	    return;
	}
	// The value is stored as formula text, so it may reference other expressions, e.g. len*2;
	// doUpdate then throws if the update reports errors.
	expr.RightHandSide = parameter_value;
	doUpdate ();
	Okay ();
    }
}
