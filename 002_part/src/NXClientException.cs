/*
 * Defines the client's exception type and three derived ones whose constructors build fixed
 * messages, so commands can throw the specific kind and callers can catch them all as
 * NXClientException.
 */
using System;

public class NXClientException : Exception
{
    public NXClientException ()
	: base()
    {
    }

    public NXClientException (string message)
	: base (message)
    {
    }

    public NXClientException (string message, Exception inner)
	: base (message, inner)
    {
    }
}

public class NoExpressionFoundException : NXClientException
{
    public NoExpressionFoundException ()
	: base ("no such expression found")
    {
    }

    /// <summary>
    /// The name is quoted in the message, e.g. no expression named "p1" found.
    /// </summary>
    public NoExpressionFoundException (string expression_name)
	: base ("no expression named \"" + expression_name + "\" found")
    {
    }

    public NoExpressionFoundException (string expression_name, Exception inner)
	: base ("no expression named \"" + expression_name + "\" found", inner)
    {
    }
}

public class NoSuchPartException : NXClientException
{
    public NoSuchPartException ()
	: base ("no such part found")
    {
    }

    /// <summary>
    /// Used when a part path matches no open part; the message quotes the path as given.
    /// </summary>
    public NoSuchPartException (string partfile)
	: base ("no part named \"" + partfile + "\" found")
    {
    }

    public NoSuchPartException (string partfile, Exception inner)
	: base ("no part named \"" + partfile + "\" found", inner)
    {
    }
}

/// <summary>
/// Carries the message not yet implemented unless another message is supplied.
/// </summary>
public class NYIException : NXClientException
{
    public NYIException ()
	: base ("not yet implemented")
    {
    }

    public NYIException (string message)
	: base (message)
    {
    }

    public NYIException (string message, Exception inner)
	: base (message, inner)
    {
    }
}
