// Stand-in for the Krug host: the descriptor that a server-side script is attached to.
using Krug.Tools.Scripting;

namespace Krug.ObjectModel.ScriptManaging
{
    public class ScriptDescriptor : IScriptModuleClient
    {
        public object GetEventSourceInstance(string name)
        {
            return name == "_primitive" ? this : null;
        }
    }
}
