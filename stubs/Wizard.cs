// Stand-in for the registration wizard DLL, which is not to be had: it registers nothing and makes no key.
using System;

namespace ITHit.WebDAV.Server.Wizard5_5_3491_15
{
    public static class WebDavWizard
    {
        public static void RegistrationRun()
        {
            Console.WriteLine("Registration wizard stand-in: no licence was registered.");
        }
    }
}
