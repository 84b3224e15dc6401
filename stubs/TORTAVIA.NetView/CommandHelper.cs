// Stand-in for the client framework's command runner (TORTAVIA.NetView): runs the command that the
// add-in tree registers under that id, and logs when there is none.
using System.Linq;
using ICSharpCode.Core;

namespace TORTAVIA.NetView
{
    public static class CommandHelper
    {
        public static void CommandExecute(string id, object owner, string module, string caption)
        {
            Codon codon = AddInTree.AllCodons.FirstOrDefault(c => c.Id == id && c.Properties.Contains("class"));
            if (codon == null)
            {
                LoggingService.Warn("No command " + id + " (" + module + ", " + caption + ") in the add-in tree");
                return;
            }
            ICommand command = (ICommand)codon.AddIn.CreateObject(codon.Properties["class"]);
            command.Owner = owner;
            command.Run();
        }
    }
}
