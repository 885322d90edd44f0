using System.Net.Sockets;

using NXOpen;

public class PingCommand : NXClientCommand
{
    private const string ping_okay = "NX Okay";
    private const string ping_no = "No NX";

    public PingCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    /// <summary>
    /// Reading the session tag is enough to show the session answers; a refused connection reports that
    /// it does not.
    /// </summary>
    public override void Execute ()
    {
	try {
	    Tag tag = GetSession ().Tag;
	    PRLN (ping_okay);
	} catch (System.Runtime.Remoting.RemotingException) {
	    PRLN (ping_no);
	}
    }
}
