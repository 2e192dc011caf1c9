/*
 * Loads each manifest resource of this executable as an assembly, then installs a resolver that
 * answers assembly requests by matching the simple name against assemblies already loaded, so the
 * embedded copies are found. It then starts the Windows Forms message loop on a form built from
 * the command-line arguments.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace WinAutomation.Actions.Runtime
{
    static class Program
    {
        [STAThread]
        static void Main(String[] args)
        {
            LoadAssembliesFromResources();            

            //add resolve assembly event handler
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);


            Application.EnableVisualStyles();
            // This must run before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new WinAutomation.Actions.Runtime.FormContainerOfExeJob(args));
        }

        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            int commaIndex = args.Name.IndexOf(",");
            String requestedName = commaIndex < 0 ? args.Name : args.Name.Substring(0, commaIndex);

            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (requestedName == assembly.GetName().Name)
                    return assembly;
            }

            // Null lets the runtime report the load failure.
            return null;
        }

        static void LoadAssembliesFromResources()
        {
            foreach (String resource in Assembly.GetExecutingAssembly().GetManifestResourceNames())
            {
                // Resources that are not valid assemblies throw BadImageFormatException and are
                // skipped; other exceptions still propagate.
                try
                {
                    Stream file_stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resource);
                    file_stream.Position = 0;
                    Byte[] dll_file = new Byte[file_stream.Length];
                    file_stream.Read(dll_file, 0, dll_file.Length);
                    file_stream.Dispose();

                    Assembly.Load(dll_file);
                }
                catch (BadImageFormatException)
                {

                }

            }

        }
    }
}
