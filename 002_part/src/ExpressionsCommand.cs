/*
 * Lists every expression of one part, the part= option or else the work part, in one of three
 * formats chosen by the base-class flags: a labelled debug dump, one Record( ... ); line per
 * expression, or one colon-separated line per expression.
 */
using System;

using NXOpen;

public class ExpressionsCommand : NXClientCommand
{
    /// <summary>
    /// Null when no part= option is given.
    /// </summary>
    private string partfile;

    public ExpressionsCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
	partfile = GetOption (args, part_option_name);
    }

    private void doExpressions (string partfile)
    {
	foreach (NXOpen.Expression expr in getAllExpressions (partfile)) {
	    if (debug_output) {
		PR ("Expression");
		PR (": Type = " + expr.Type);
		PR (": Equation = [" + expr.Equation + "]");
		if (expr.Type == "Point") {
		    PR (":Value = " + expr.PointValue);
		}
		else if (expr.Type == "Vector") {
		    PR (":Value = " + expr.VectorValue);
		}
		else if (expr.Type == "Boolean") {
		    PR (":Value = " + expr.BooleanValue);
		}
		else if (expr.Type == "Integer") {
		    PR (":Value = " + expr.IntegerValue);
		}
		else {
		    PR (": Value = " + expr.Value);
		    if (expr.Units != null) {
			PR (": Units = " + expr.Units.Name);
		    }
		}
		PR (": Description = " + expr.Description);
		PRLN ();
	    }
	    else if (useRecordConstructor) {
		BeginRec ();
		RF ("name", expr.Name);
		if (expr.Type == "Point") {
		    RF ("value", expr.PointValue);
		}
		else if (expr.Type == "Vector") {
		    RF ("value", expr.VectorValue);
		}
		else if (expr.Type == "Boolean") {
		    RF ("value", expr.BooleanValue);
		}
		else if (expr.Type == "String") {
		    // String values are wrapped in backslash-escaped quotes so the text stays readable
		    // inside the quotes RF adds around every value.
		    RF ("value", "\\\"" + expr.StringValue + "\\\"");
		}
		else if (expr.Type == "Integer") {
		    RF ("value", expr.IntegerValue);
		}
		else {
		    RF ("value", expr.Value);
		    if (expr.Units != null) {
			RF ("units", expr.Units.Name);
		    }
		}
		RF ("type", expr.Type);
		// For String expressions the equation is rebuilt as name=\"text\" with escaped quotes
		// instead of being read from Equation.
		if (expr.Type == "String") {
		    RF ("equation", expr.Name + "=\\\"" + expr.StringValue + "\\\"");
		}
		else {
		    RF ("equation", expr.Equation);
		}
		LRF ("desc", expr.Description);
		EndRec ();
	    }
	    else {
		// Plain mode writes expr:<equation>:<type>:<description>[:<units>]: on one line, e.g.
		// expr:p1=2:Number:: for an expression with an empty description and no units.
		PR ("expr:" + expr.Equation);
		PR (":" + expr.Type);
		PR (":" + expr.Description);
		if (expr.Units != null)
		    PR (":" + expr.Units.Name);
		PRLN (":");
	    }
	}
    }

    public override void Execute ()
    {
	// Without part=, findPart returns the work part; a part that is not open throws.
	doExpressions (partfile);
    }
}
