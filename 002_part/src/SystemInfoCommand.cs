/*
 * Always prints an NXCLIENT_ERROR line saying not yet implemented.
 */
using NXOpen;

public class SystemInfoCommand : NXClientCommand
{
    public SystemInfoCommand (Session s, NXOpen.UF.UFSession ufs, string [] args)
	: base (s, ufs, args)
    {
    }

    public override void Execute ()
    {
	Error ("not yet implemented");
    }
}
