/*
 * Holds a software definition, null until something assigns it. On construction it turns the
 * running assembly's code base URI into a local directory path.
 */
using LanneVio.Core;
using System;
using System.Collections.Generic;

namespace LanneVio.Core
{
    public class AppCommon
    {
        public SoftwareDefinition software = null;

        public AppCommon()
        {
            string thisAssembly = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
            // The code base is a file URI. UriBuilder takes its path, and UnescapeDataString
            // restores escaped characters, so %20 becomes a space.
            UriBuilder uri = new UriBuilder(thisAssembly);
            string file = Uri.UnescapeDataString(uri.Path);
            string dir = System.IO.Path.GetDirectoryName(file) as string;

            List<string> specialSettings = new List<string>();

           
        }
      
    }
}
