/*
 * Base class for every command: the constructor stores the NX session objects and takes args[0] as
 * the command name, each command overrides Execute, and the static helpers write all output to
 * standard output. Results are plain lines, an okay line, a line starting NXCLIENT_ERROR:, or
 * Record( ... ); lines built from RF and LRF. The protected lookups resolve a part path to an open
 * part, defaulting to the work part when the path is null, find expressions by exact name, and run
 * a session update that throws when it reports errors.
 */
using System;
using System.Collections;
using System.Net.Sockets;

using NXOpen;

public class NXClientCommand
{
    private const string error_prefix = "NXCLIENT_ERROR: ";
    private const string okay_message = "okay";

    protected Session s;
    protected NXOpen.UF.UFSession ufs;

    /// <summary>
    /// Selects the labelled dump format in commands that offer one; it defaults to false.
    /// </summary>
    protected bool debug_output;

    public Session GetSession ()
    {
	return s;
    }

    // model API command name
    protected string name = "";

    // if true, return query results in the form of a record constructor, e.g.:
    // 'Record( name = "value", name = "value", ... );'
    protected bool useRecordConstructor = true;

    /// <summary>
    /// args must hold at least the command name; an empty array throws IndexOutOfRangeException.
    /// </summary>
    protected NXClientCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
    {
	this.s = s;
	this.ufs = ufs;
	this.name = args[0];
    }

    public virtual void Execute ()
    {
    }

    protected static void PR (string msg) // print, e.g.: PR("Expression: ");
    {
	Console.Write (msg);
    }

    protected static void PRLN (string msg) // print line, e.g.: PRLN("Expression: ");
    {
	Console.WriteLine (msg);
    }

    protected static void PRLN () // newline, e.g.: PRLN();
    {
	Console.WriteLine ();
    }

    // error
    protected static void Error (string msg)
    {
	PR (error_prefix);
	PRLN (msg);
    }

    protected static void Okay ()
    {
	PRLN (okay_message);
    }

    protected static void BeginRec ()
    {
	PR ("Record( ");
    }

    protected static void EndRec ()
    {
	PRLN (");");
    }

    /// <summary>
    /// Writes name = "val" followed by a comma and space, so RF suits every field but the last; a
    /// record's final field uses LRF so no trailing comma comes before );.
    /// </summary>
    protected static void RF (string slotname, string val)
    {
	LRF (slotname, val);
	PR (", ");
    }

    /// <summary>
    /// A null value writes nothing at all, so that field simply drops out of the record.
    /// </summary>
    protected static void RF (string slotname, object val)
    {
	if (val != null) {
	    RF (slotname, val.ToString ());
	}
    }

    /// <summary>
    /// The value is placed between quotes as given, without escaping; a null string prints as an
    /// empty pair of quotes.
    /// </summary>
    protected static void LRF (string slotname, string val)
    {
	PR (slotname);
	PR (" = ");
	PR ("\"" + val + "\"");
    }

    /// <summary>
    /// Unlike RF, a null object here throws NXClientException instead of being skipped.
    /// </summary>
    protected static void LRF (string slotname, object val)
    {
	if (val == null)
	    throw new NXClientException ("invalid object reference passed to `LRF'");
	LRF (slotname, val.ToString ());
    }

    protected static string part_option_name = "part";
    protected static string type_option_name = "type";
    protected static string units_option_name = "units";

    /// <summary>
    /// Linear search over the part's expressions by exact, case-sensitive name; returns the first
    /// match, or null for a null part or no match.
    /// </summary>
    protected Expression findExprByName (Part part, string name)
    {
	if (part != null && part.Expressions != null) {
	    foreach (NXOpen.Expression expr in part.Expressions.ToArray ()) {
		if (expr.Name == name)
		    return expr;
	    }
	}
	return null;
    }

    protected Expression findExprByName (string partfile, string name)
    {
	return findExprByName (findPart (partfile), name);
    }

    /// <summary>
    /// Searches the work part only.
    /// </summary>
    protected Expression findExprByName (string name)
    {
	if (s.Parts != null) {
	    return findExprByName (s.Parts.Work, name);
	}
	return null;
    }

    /// <summary>
    /// The part must not be null.
    /// </summary>
    protected Expression [] getAllExpressions (Part part)
    {
	return part.Expressions.ToArray ();
    }

    /// <summary>
    /// Throws NoSuchPartException when findPart finds nothing, including a null path while there is
    /// no work part.
    /// </summary>
    protected Expression [] getAllExpressions (string partfile)
    {
	Part part = findPart (partfile);
	if (part == null)
	    throw new NoSuchPartException (partfile);
	return getAllExpressions (part);
    }

    /// <summary>
    /// Gathers the expressions of every loaded part into one array, returning null when the session
    /// has no part collection.
    /// </summary>
    protected Expression [] getAllExpressions ()
    {
	ArrayList arr = new ArrayList ();

	if (s.Parts == null)
	    return null;
	foreach (NXOpen.Part part in s.Parts.ToArray ()) {
	    if (part.Expressions != null) {
		foreach (NXOpen.Expression expr in getAllExpressions (part)) {
		    arr.Add (expr);
		}
	    }
	}

	// Copies the untyped ArrayList into a typed Expression array.
	NXOpen.Expression [] retval = new NXOpen.Expression [arr.Count];
	System.Array.Copy (arr.ToArray(), retval, retval.Length);
	return retval;
    }

    /// <summary>
    /// Clears earlier update errors, then updates from the newest invisible undo mark; a positive
    /// return from DoUpdate is treated as failure and throws.
    /// </summary>
    protected void doUpdate ()
    {
	s.UpdateManager.ClearErrorList ();
	if (s.UpdateManager.DoUpdate (s.GetNewestUndoMark (Session.MarkVisibility.Invisible)) > 0)
	    throw new NXClientException ("unable to update session");
    }

    /// <summary>
    /// A null path means the work part, which may itself be null; otherwise the path must equal a
    /// loaded part's FullPath exactly, by ordinal string comparison.
    /// </summary>
    protected Part findPart (string partfile)
    {
	if (s.Parts != null) {
	    if (partfile == null) return s.Parts.Work;
	    foreach (NXOpen.Part part in s.Parts.ToArray ()) {
		if (part.FullPath == partfile)
		    return part;
	    }
	}
	return null;
    }

    /// <summary>
    /// Returns the text after optname= in the first argument at or after index nskip that starts
    /// with it, e.g. part=/tmp/a.prt gives /tmp/a.prt; a bare part= is skipped because the argument
    /// must be longer than the prefix, and null means not found.
    /// </summary>
    protected string GetOption (string [] args, string optname, int nskip)
    {
	// optname should be something like "path"
	string opt_str = optname + "=";
	int opt_len = opt_str.Length;

	for (int i = nskip; i < args.Length; i++) {
	    string arg = args [i];
	    if (arg.Length > opt_len && arg.Substring (0, opt_len) == opt_str) {
		string retval = arg.Substring (opt_len, arg.Length-opt_len);
		return retval;
	    }
	}
	return null;
    }

    /// <summary>
    /// Scans from index 0, so the command name itself is checked too.
    /// </summary>
    protected string GetOption (string [] args, string optname)
    {
	return GetOption (args, optname, 0);
    }
}
