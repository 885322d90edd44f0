/*
 * Exposes the running NX session objects over .NET Remoting on a TCP port, for the Maple client
 * named in the greeting. Main stores both sessions in static fields and may replace the port
 * through a dialog. It then starts Run on a new thread. Run opens a TCP channel on that port,
 * publishes both sessions under fixed names, prints the port in the listing window and then blocks
 * forever.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Collections;
using System.Threading;
using NXOpen;
using NXOpenUI;

public class SimpleService
{
   static int port = 61234;
   static string portS = "61234";
   static int lease_time = 10000;
   static string greeting = "NX is now listening for requests from Maple on port #";
   static string dlgTitle = "Maple Server Port Number";
   static string dlgPrompt = "Enter a new port number.  You must also edit the file `nxclient.exe.config' in Maple's bin.win directory to match this port number.";
   public static NXOpen.Session theSession = null;
   public static NXOpen.UF.UFSession theUFSession = null;
 
   public static void Main()
   {
      theSession = NXOpen.Session.GetSession();
      theUFSession = NXOpen.UF.UFSession.GetUFSession();
      // A null or empty reply keeps 61234, while text that isn't an integer makes ToInt32 throw.
      string newPortS = NXInputBox.GetInputString("Enter a port number", dlgTitle, portS);
      if (newPortS != null && newPortS != "")	{
         portS = newPortS;
         port = System.Convert.ToInt32(portS);
      }
      // Main returns as soon as the serving thread has started.
      Thread t = new Thread(new ThreadStart(Run));
      t.Start();
   }

   public static void Run()
   {
      // FromDays makes lease_time mean 10000 days for remote object leases.
      System.Runtime.Remoting.Lifetime.LifetimeServices.LeaseTime = TimeSpan.FromDays(lease_time);
      BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
      provider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
      IDictionary ht = new Hashtable();
      ht["port"] = port;
      TcpChannel channel = new TcpChannel(ht, null, provider);
      ChannelServices.RegisterChannel(channel, false);
      // Clients reach these objects by the URIs Session and UFSession on the chosen port.
      RemotingServices.Marshal(theSession, "Session");
      RemotingServices.Marshal(theUFSession, "UFSession");
      theSession.ListingWindow.Open();
      theSession.ListingWindow.WriteLine(greeting + port);
      // A timeout of -1 means the thread sleeps without end.
      Thread.Sleep(-1);
   }
}
