// Stand-in for the Krug host: the project's object tree, whose tagged nodes scripts write to.
using System.Collections.Generic;
using Krug.Host;
using Krug.Tools;

namespace Krug.ObjectModel.Trees
{
    public class ObjectTree
    {
        private readonly Dictionary<string, ObjectTreeNode> nodes = new Dictionary<string, ObjectTreeNode>();

        /// <summary>The node of that dotted path, or null.</summary>
        public ObjectTreeNode GetNodeByFullPath(string fullName)
        {
            lock (nodes) return nodes.TryGetValue(fullName, out var node) ? node : null;
        }

        /// <summary>Adds the node of that dotted path, and its parents that are missing.</summary>
        public ObjectTreeNode Add(string fullName)
        {
            lock (nodes)
            {
                if (nodes.TryGetValue(fullName, out var node)) return node;
                int dot = fullName.LastIndexOf('.');
                var parent = dot < 0 ? null : Add(fullName.Substring(0, dot));
                nodes[fullName] = node = new ObjectTreeNode(this, fullName);
                parent?.Nodes.Add(node);
                return node;
            }
        }
    }

    public interface ITaggedObjectTreeNode
    {
        TagDataAccess DataAccess { get; }
    }

    public class ObjectTreeNode : ITaggedObjectTreeNode
    {
        public ObjectTreeNode(ObjectTree tree, string fullName)
        {
            Tree = tree;
            FullName = fullName;
            DataAccess = new TagDataAccess(this);
        }

        public ObjectTree Tree { get; }
        public string FullName { get; }
        public List<ObjectTreeNode> Nodes { get; } = new List<ObjectTreeNode>();
        public TagDataAccess DataAccess { get; }
    }

    /// <summary>The tags of one node: every write is kept and printed.</summary>
    public class TagDataAccess
    {
        private readonly ObjectTreeNode node;
        public TagDataAccess(ObjectTreeNode node) { this.node = node; }

        public Dictionary<string, AttributeValue> Values { get; } = new Dictionary<string, AttributeValue>();

        public void SetValue(string tag, string attribute, AttributeValue value)
        {
            lock (Values) Values[tag + "." + attribute] = value;
            HostOutput.Print("tree " + node.FullName + " " + tag + "." + attribute + " = " + value);
        }
    }
}
