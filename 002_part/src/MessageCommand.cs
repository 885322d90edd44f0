/*
 * Writes one message to the NX listing window, the first argument after the command name or a
 * default text, then prints okay.
 */
using System.Net.Sockets;

using NXOpen;

public class MessageCommand : NXClientCommand
{
    private const string default_message = "The client program is posting this message.\n";
    private string message_text;

    public MessageCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
	message_text = (args.Length > 1 ? args [1] : default_message);
    }

    public override void Execute ()
    {
	s.ListingWindow.Open ();
	s.ListingWindow.WriteLine (message_text);
	s.ListingWindow.Close ();
	Okay ();
    }
}
