/*
 * Changes the unit of a named Number expression in the part given by part= or the work part, then
 * updates the session and prints okay; any other type prints an error.
 */
using System;

using NXOpen;

public class SetParameterUnitsCommand : NXClientCommand
{
    private const string usage =
	"set_parameter_units <paramname> <units> [<partfile>]";

    private string parameter_name;
    private string parameter_units;
    private string partfile;

    public SetParameterUnitsCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
	if (args.Length < 3) {
	    Error (usage);
	    return;
	}
	parameter_name = args [1];
	parameter_units = args [2];
	// part= is looked for from args[2] onward.
	partfile = GetOption (args, part_option_name, 2);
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
	if (parameter.Type == "Number") {
	    NXOpen.Part part = findPart (partfile);
	    // The unit is looked up by name in the unit collection of the same part that holds the
	    // expression.
	    NXOpen.Unit unit = part.UnitCollection.FindObject (parameter_units);
	    parameter.Units = unit;
	    doUpdate ();
	    Okay ();
	}
	else {
	    Error ("units are available only for parameters of type Number, but `" + parameter_name + "' has type " + parameter.Type);
	}
    }
}
