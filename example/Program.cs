using System;

namespace TerrainForge.Example
{
    internal static class Program
    {
        /// <summary>Starts the example world and runs the commands read from standard input.</summary>
        private static int Main(string[] args)
        {
            ExampleHost.Start(args);
            string line;
            while ((line = System.Console.ReadLine()) != null) ExampleHost.Execute(line);
            ExampleHost.Stop();
            return 0;
        }
    }
}
