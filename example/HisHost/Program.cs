// The HIS's part: loads the plug-in DordaVik.dll, calls one InsuBusiness method with the text of a JSON file, prints the reply.
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace HisHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: HisHost <Method> <input.json>");
                return 2;
            }
            string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            Assembly plugin = Assembly.LoadFrom(Path.Combine(dir, "DordaVik.dll"));
            object insu = Activator.CreateInstance(plugin.GetType("DordaVik.InsuBusiness"));
            object reply = insu.GetType().GetMethod(args[0]).Invoke(insu, new object[] { File.ReadAllText(args[1], Encoding.UTF8) });
            Console.OutputEncoding = new UTF8Encoding(false);
            Console.WriteLine(reply);
            return 0;
        }
    }
}
