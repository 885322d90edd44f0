/*
 * Sets the right-hand side of a named expression, or creates the expression when it does not
 * exist, then updates the session and prints okay. Creation needs type=, and a Number given units=
 * is created with the unit found by name in the part's unit collection.
 */
using System;

using NXOpen;

public class SetParameterEquationCommand : NXClientCommand
{
    private const string usage =
	"set_parameter_equation <paramname> <rhs> [part=<partfile>] [units=<units>][type=<type>]";

    private string paramname;
    private string rhs;
    private string type;
    private string units;
    private string partfile;

    public SetParameterEquationCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
	if (args.Length < 3) {
	    Error (usage);
	    return;
	}
	paramname = args [1];
	rhs = args [2];
	// Options are scanned from args[2] onward, after the command and parameter names.
	partfile = GetOption (args, part_option_name, 2);
	type = GetOption (args, type_option_name, 2);
	units = GetOption (args, units_option_name, 2);
    }

    public override void Execute ()
    {
	if (paramname == null)
	    return;
	Expression expr = findExprByName (partfile, paramname);

	if (expr == null) {
	    if (type == null) {
		Error ("a type must be specified to create a new expression");
		return;
	    }
	    Part part = findPart (partfile);

	    // For other types, or a Number without units=, units is ignored and the expression is
	    // created from the type and name=rhs, e.g. type=Number with len and 10 gives the text
	    // len=10.
	    if (type == "Number" && units != null) {
		Unit _units = null;
		try {
		    // A unit name the collection cannot find may throw or return null; both cases print an
		    // error and create nothing.
		    _units = part.UnitCollection.FindObject (units);
		}
		catch (Exception ex) {
		    Error ("invalid units `" + units + "': " + ex.Message);
		    return;
		}
		if (_units == null) {
		    Error ("invalid units `" + units + "'");
		    return;
		}
		expr = part.Expressions.CreateWithUnits (paramname + "=" + rhs, _units);
	    }
	    else {
		expr = part.Expressions.CreateExpression (type, paramname + "=" + rhs);
	    }

	    if (expr == null) {
		Error ("unable to create new parameter `" + paramname + "'");
		return;
	    }
	}
	else {
	    // An existing expression keeps its type and units; only its right-hand side changes, and
	    // type= and units= are not used.
	    expr.RightHandSide = rhs;
	}

	doUpdate ();
	Okay ();
    }
}
