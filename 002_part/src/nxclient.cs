/*
 * A command-line client that passes one NX operation to a running NX session over .NET remoting
 * and reports the result as a process exit code. Main first loads the server host and port from
 * the application settings into static fields. It then constructs an NXClient, whose constructor
 * builds tcp URIs from those fields, gets remote Session and UFSession proxies, maps the first
 * argument to a command object and executes it. The URIs are built in the constructor, so
 * getAppSettings must run before it for configured values to take effect. Failures are recorded in
 * the shared static exception field, which Main returns.
 */
using System;
using NXOpen;
using NXOpen.UF;

public class NXClient
{
    /// <summary>
    /// Maps the command name in args[0] to a command object, matching names case-sensitively and
    /// accepting aliases for some commands. The whole args array, including the name, is passed on,
    /// so each command reads its own arguments from index 1. For example, nxclient gev p1 gives
    /// args ["gev", "p1"] and builds a GetParameterValueCommand. The command is only built here,
    /// and running it is left to the caller.
    /// </summary>
    private static NXClientCommand getCommand(Session s, UFSession ufs, string[] args)
    {
        NXClientCommand command;

        // With no arguments, the usage text is thrown as the exception message, which the
        // constructor prints and turns into exit code 1.
        if (args.Length < 1)
            throw new Exception(usage);

        string name = args[0];

        if(name=="expressions")
            command = new ExpressionsCommand(s, ufs, args);

        else if (name == "gev" || name == "get_parameter_value")
            command = new GetParameterValueCommand(s, ufs, args);

        else if (name == "get_parameter_equation")
            command = new GetParameterEquationCommand(s, ufs, args);

        else if (name == "get_parameter_units" || name == "gpu")
            command = new GetParameterUnitsCommand(s, ufs, args);

        else if (name == "set_parameter_units")
            command = new SetParameterUnitsCommand(s, ufs, args);

        else if (name == "get_parameter_type")
            command = new GetParameterTypeCommand(s, ufs, args);

        else if (name == "get_parameter_description")
            command = new GetParameterDescriptionCommand(s, ufs, args);

        else if (name == "set_parameter_value" || name == "sev")
            command = new SetParameterValueCommand(s, ufs, args);

        else if (name == "set_parameter_equation")
            command = new SetParameterEquationCommand(s, ufs, args);

        else if (name == "close")
            command = new CloseCommand(s, ufs, args);

        else if (name == "closepart")
            command = new ClosePartCommand(s, ufs, args);

        else if (name == "openpart")
            command = new OpenPartCommand(s, ufs, args);

        else if (name == "createpart" || name=="create")
            command = new CreatePartCommand(s, ufs, args);

        else if (name == "isopen")
            command = new IsOpenCommand(s, ufs, args);

        else if (name == "getname" || name=="getwork")
            command = new GetWorkPartCommand(s, ufs, args);

        else if (name == "setwork")
            command = new SetWorkPartCommand(s, ufs, args);

        else if (name == "ged" || name == "get_open_parts" || name=="getparts")
            command = new GetOpenPartsCommand(s, ufs, args);

        else if (name == "save")
            command = new SaveCommand(s, ufs, args);

        else if (name == "update")
            command = new UpdateCommand(s, ufs, args);

        else if (name == "bodies")
            command = new GetBodiesCommand(s, ufs, args);

        else if (name == "create_segment")
            command = new CreateSegmentCommand(s, ufs, args);

        else if (name == "segment_start")
            command = new SegmentStartCommand(s, ufs, args);

        else if (name == "segment_end")
            command = new SegmentEndCommand(s, ufs, args);

        else if (name == "segment_length")
            command = new SegmentLengthCommand(s, ufs, args);

        else if (name == "create_cone")
            command = new CreateConeCommand(s, ufs, args);

        else if (name == "cone_origin")
            command = new ConeOriginCommand(s, ufs, args);

        else if (name == "cone_direction")
            command = new ConeDirectionCommand(s, ufs, args);

        else if (name == "cone_baseradius")
            command = new ConeBaseRadiusCommand(s, ufs, args);

        else if (name == "cone_topradius")
            command = new ConeTopRadiusCommand(s, ufs, args);

        else if (name == "cone_height")
            command = new ConeHeightCommand(s, ufs, args);

        else if (name == "create_sphere")
            command = new CreateSphereCommand(s, ufs, args);

        else if (name == "sphere_centre")
            command = new SphereCentreCommand(s, ufs, args);

        else if (name == "sphere_radius")
            command = new SphereRadiusCommand(s, ufs, args);

        else if (name == "create_cylinder")
            command = new CreateCylinderCommand(s, ufs, args);

        else if (name == "cylinder_origin")
            command = new CylinderOriginCommand(s, ufs, args);

        else if (name == "cylinder_direction")
            command = new CylinderDirectionCommand(s, ufs, args);

        else if (name == "cylinder_radius")
            command = new CylinderRadiusCommand(s, ufs, args);

        else if (name == "create_block")
            command = new CreateBlockCommand(s, ufs, args);

        else if (name == "block_origin")
            command = new BlockOriginCommand(s, ufs, args);

        else if (name == "block_length")
            command = new BlockLengthCommand(s, ufs, args);

        else if (name == "block_height")
            command = new BlockHeightCommand(s, ufs, args);

        else if (name == "block_width")
            command = new BlockWidthCommand(s, ufs, args);

        else if (name == "ping")
            command = new PingCommand(s, ufs, args);

        else if (name == "listing" || name == "message")
            command = new MessageCommand(s, ufs, args);

        else if (name == "line")
            command = new LineCommand(s, ufs, args);

        else if (name == "sysinfo")
            command = new SystemInfoCommand(s, ufs, args);

        else
            throw new Exception("unknown command: " + name);

        return command;
    }

    private static NXClient client;
    private static String serverHost = "localhost";
    /// <summary>
    /// Default port, kept when the serverPort setting is absent or empty.
    /// </summary>
    private static int serverPort = 61234;
    private static String programName = "nxclient";
    /// <summary>
    /// Static initializers run in textual order, so programName must stay declared above this line;
    /// otherwise it would still be null here and the usage text would lose the program name.
    /// </summary>
    private static String usage = "Usage: " + programName + " <command> [<command arguments>]";
    /// <summary>
    /// Exit code shared between the constructor and Main; it stays 0 unless a failure sets it to 1.
    /// </summary>
    private static int exception = 0;

    // constructors

    public NXClient(string[] args)
    {
        try
        {
            // compose server URIs
            string baseURI = "tcp://" + serverHost + ":" + serverPort;
            string sessionURI = baseURI + "/Session";
            string ufSessionURI = baseURI + "/UFSession";

            // get session and ufsession objects
            Session s = (Session)Activator.GetObject(typeof(Session), sessionURI);
            // Activator.GetObject returns a remoting proxy for the object published at each URI,
            // and both proxies are handed to the chosen command.
            UFSession ufs = (UFSession)Activator.GetObject(typeof(UFSession), ufSessionURI);

            // Command errors, including unknown names and the usage message, are printed to
            // standard error, and Main returns 1 for them.
            try {
                NXClientCommand command = getCommand(s, ufs, args);
                // Execute does the actual work against the remote session; an exception from it,
                // like one from getCommand, lands in the catch below.
                command.Execute();
            } catch (Exception ex) {
                Console.Error.WriteLine(ex.Message);
                exception = 1;
            }
        }
        catch (NXOpen.NXException ex)
        {
            Console.OpenStandardError();
            // Writes the full exception text, including its stack trace, rather than only the
            // message.
            Console.WriteLine(ex.ToString());
        }
    }

    /// <summary>
    /// Gets the server host and port from the application settings
    /// </summary>
    private static void getAppSettings()
    {
        // A missing or empty setting leaves the default host in place.
        string host = System.Configuration.ConfigurationSettings.AppSettings["serverHost"];
        if (host != null)
            if (host != "")
                serverHost = host;
        // A port value that is not a whole number makes Convert.ToInt32 throw FormatException, and
        // because Main calls this method before its try block, that exception is not caught there.
        string n = System.Configuration.ConfigurationSettings.AppSettings["serverPort"];
        if (n != null)
            if (n != "")
                serverPort = System.Convert.ToInt32(n);
    }

    // main
    public static int Main(String[] args)
    {
        // Runs before the client is constructed, so the URIs use the configured host and port.
        getAppSettings();
        try
        {
            // All work happens inside the constructor, and the instance is only stored afterwards.
            client = new NXClient(args);
        }
        catch (NXOpen.NXException ex)
        {
            Console.OpenStandardError();
            Console.WriteLine(ex.ToString());
            // An NXException thrown while the client is being constructed, or a failed command,
            // gives exit code 1.
            exception = 1;
        }
        // Returns 0 on success and 1 after any recorded failure.
        return exception;
    }
}
