using System;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.Core;
using ICSharpCode.SharpDevelop.Gui;

namespace SixteenVideo.Example
{
    /// <summary>The host's start: settings folder, the add-in tree, the workbench window.</summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.Run(Start(args));
            PropertyService.Save();
        }

        /// <summary>
        /// args[0]: the properties folder (default: "properties" beside the program); args[1]: the
        /// server stand-in's data file (default: server.xml beside the program).
        /// </summary>
        public static DefaultWorkbench Start(string[] args)
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            PropertyService.Load(args.Length > 0 ? args[0] : Path.Combine(baseDirectory, "properties"));
            PropertyService.Set("ServerDataFile", args.Length > 1 ? args[1] : Path.Combine(baseDirectory, "server.xml"));
            AddInTree.Load(Path.Combine(baseDirectory, "SixteenVideo.addin"));
            return new DefaultWorkbench();
        }
    }
}
