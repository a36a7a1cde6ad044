// Stand-in for the Krug host: the screen navigation, events journal and input field that a click asks for.
// The host does not open them: it prints the request.
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Krug.Host;
using Krug.ObjectModel.Binding;
using Krug.Tools.Binding;
using Krug.Tools.Scripting;

namespace Krug.Tools.Binding
{
    [Serializable]
    public abstract class Locator { }
}

namespace Krug.ObjectModel.Binding
{
    /// <summary>A presentation (screen) of the project, by its path in the object tree.</summary>
    [Serializable]
    public class PresentationLocator : Locator
    {
        public int PathType;
        public string HintPath;
        public string PresentationName;
        public Locator ObjectLocator;
    }

    [Serializable]
    public class ObjectTreeNodeLocator : Locator
    {
        public int PathType;
        public string HintPath;
        public Guid ProjectItemId;
        public Guid TreeId;
        public Guid TreeNodeId;
        public string RelativePath;
    }
}

namespace Krug.SCADA.Core.Desktops
{
    public enum AlgorithmCrossingBehavior { ImmediatlyWithCurrentValues, U, Call }

    public static class AlgorithmCrossing
    {
        /// <summary>Reads a locator that the project stores as base64 of its binary serialization.</summary>
        public static PresentationLocator Base64StringToPresentationLocator(string text)
        {
            var formatter = new BinaryFormatter { Binder = new LocatorBinder() };
            using (var stream = new MemoryStream(Convert.FromBase64String(text)))
                return (PresentationLocator)formatter.Deserialize(stream);
        }

        /// <summary>Asks the host to open that presentation at the given point and size.</summary>
        public static void FunctionExpression(IScriptModuleClient client, AlgorithmCrossingBehavior behavior, Guid first, Guid second, Guid third,
            Locator locator, Point location, Size size)
        {
            var presentation = (PresentationLocator)locator;
            var node = presentation.ObjectLocator as ObjectTreeNodeLocator;
            HostOutput.Print("open presentation " + presentation.HintPath + " name=" + presentation.PresentationName
                + (node == null ? "" : " object=" + node.HintPath) + " at " + location.X + "," + location.Y + " size " + size.Width + "x" + size.Height + " (" + behavior + ")");
        }

        /// <summary>Maps the blob's Krug.ObjectModel.Binding types to the stand-in's.</summary>
        private sealed class LocatorBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                return typeName.StartsWith("Krug.ObjectModel.Binding.") ? typeof(PresentationLocator).Assembly.GetType(typeName, true) : null;
            }
        }
    }
}

namespace Krug.ObjectModel.AlarmServiceInterfaces
{
    public static class AlgorithmEventsProtocol
    {
        /// <summary>Asks the host to open the events journal of that protocol.</summary>
        public static void FunctionExpression(IScriptModuleClient client, Guid protocol)
        {
            HostOutput.Print("open events protocol " + protocol + " for " + client.GetType().Name);
        }
    }
}

namespace Krug.GraphicEngine.Algorithms
{
    public static class AlgorithmInputField
    {
        public static class InputField
        {
            /// <summary>Asks the host for a numeric input field on that element.</summary>
            public static void FunctionExpressionDiscret2(IScriptModuleClient client, Guid field)
            {
                HostOutput.Print("open input field " + field + " on " + client.GetType().Name);
            }
        }
    }
}
