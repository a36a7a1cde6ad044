// Stand-in for the Krug host: the descriptor that a server-side script is attached to.
using Krug.ObjectModel.Trees;
using Krug.Tools.Scripting;

namespace Krug.ObjectModel.ScriptManaging
{
    public class ScriptDescriptor : IScriptModuleClient
    {
        /// <summary>The scripts of the node that owns this descriptor (set by the host's owner: step).</summary>
        public ScriptDescriptorCollection Owner { get; set; }

        public object GetEventSourceInstance(string name)
        {
            return name == "_primitive" ? this : null;
        }
    }

    public class ScriptDescriptorCollection
    {
        public ScriptDescriptorCollection(ObjectTreeNode owner) { Owner = owner; }
        public ObjectTreeNode Owner { get; }
    }
}
