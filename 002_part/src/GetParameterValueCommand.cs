/*
 * Prints the current value of a named expression from the part= part or the work part, choosing
 * the typed value property that matches the expression's type and falling back to the numeric
 * Value for any other type.
 */
using System;

using NXOpen;

public class GetParameterValueCommand : NXClientCommand
{
    private const string usage =
	"get_parameter_value <paramname> [<partfile>]";

    private string parameter_name;
    private string partfile;

    public GetParameterValueCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
	// When the arguments are too short, usage is printed, the fields stay null and Execute then
	// does nothing.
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
	// The "" + prefix turns each typed value into a string, since PRLN has only a string and a
	// no-argument overload.
	if (parameter.Type == "Point") {
	    PRLN ("" + parameter.PointValue);
	}
	else if (parameter.Type == "Vector") {
	    PRLN ("" + parameter.VectorValue);
	}
	else if (parameter.Type == "Boolean") {
	    PRLN ("" + parameter.BooleanValue);
	}
	else if (parameter.Type == "String") {
	    PRLN ("\"" + parameter.StringValue + "\"");
	}
	else if (parameter.Type == "Integer") {
	    PRLN ("" + parameter.IntegerValue);
	}
	else {
	    PRLN ("" + parameter.Value);
	}
    }
}
