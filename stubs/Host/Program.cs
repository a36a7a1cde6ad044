// Stand-in for the Krug host: the command line over ScriptRun.
//   krug-host list                   every factory key
//   krug-host run <key> [step ...]   create, load, run the steps, stop
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Krug.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            int code;
            try
            {
                if (args.Length == 1 && args[0] == "list")
                {
                    foreach (var entry in ScriptRun.Factories())
                        Console.WriteLine(entry.FactoryNamespace + " " + entry.Key + " -> " + entry.Create().GetType().FullName);
                    code = 0;
                }
                else if (args.Length >= 2 && args[0] == "run")
                {
                    ScriptRun.Run(args[1], args.Skip(2).ToArray());
                    code = 0;
                }
                else
                {
                    Console.Error.WriteLine("usage: krug-host list | krug-host run <key> [step ...]");
                    code = 2;
                }
            }
            catch (KeyNotFoundException e)
            {
                Console.Error.WriteLine("error: " + e.Message);
                code = 1;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("error: " + e);
                code = 1;
            }
            // Scripts may leave foreground threads running: end the process here.
            Console.Out.Flush();
            Environment.Exit(code);
            return code;
        }
    }
}
