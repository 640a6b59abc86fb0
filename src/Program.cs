/*
 * Runs a registration wizard from a WebDAV wizard library when the first argument is "license",
 * otherwise exits without doing anything. Before the wizard runs, Main hooks assembly resolution
 * so that the wizard DLL can be loaded from beside this program.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ITHit.WebDAV.Server.Wizard5_5_3491_15;

namespace SetITHitWebDAVServerLicense
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // With no arguments the exit code is 1; any first argument other than "license" falls
            // through to return 0.
            if (args.Length < 1) return 1;

            if (string.CompareOrdinal(args[0], "license") == 0)
            {
                try
                {
                    // The handler is attached before RunRegWizard, the only method that references
                    // the wizard type, is called.
                    AppDomain.CurrentDomain.AssemblyResolve += currentDomain_AssemblyResolve;
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    RunRegWizard();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

                return 0; // always return success for license option
            }

            return 0;
        }

        private static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Looks for WebDAV Wizard installed locally
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase))
            {
                // The escaped code base is turned into a local path, and the wizard DLL is loaded
                // from that directory.
                return Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().EscapedCodeBase).LocalPath), @"ITHit.WebDAV.Server.Wizard.dll"));
            }
            // Returning null leaves every other name to the runtime's default failure.
            return null;
        }

        static void RunRegWizard()
        {
            WebDavWizard.RegistrationRun();
        }
    }
}
