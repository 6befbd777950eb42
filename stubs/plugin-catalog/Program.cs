// Stand-in for the plugin catalogue web server: starts the loopback catalogue (CatalogServer) over
// a folder of plugin zips.
using System;
using System.Threading;

namespace PluginCatalog
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: mono PluginCatalog.exe <folder of name-1.0.id.zip files> [port, default 8765]");
                return;
            }

            CatalogServer server = new CatalogServer(args[0], args.Length > 1 ? int.Parse(args[1]) : 8765);
            server.Start();
            Console.WriteLine("Plugin catalogue at " + server.Address + " (stop with Ctrl+C)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
