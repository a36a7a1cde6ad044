// Stand-in for the Krug host: loads Scripts.dll, creates a script through the ScriptAssembly factories,
// gives it its client and bound values, runs the steps of the command line and stops it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.Trees;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;

namespace Krug.Host
{
    /// <summary>One ScriptAssembly entry: the factory's namespace, its key and the factory.</summary>
    public sealed class FactoryEntry
    {
        public FactoryEntry(string factoryNamespace, string key, CreateAction<object> create)
        {
            FactoryNamespace = factoryNamespace; Key = key; Create = create;
        }

        public string FactoryNamespace { get; }
        public string Key { get; }
        public CreateAction<object> Create { get; }
    }

    /// <summary>One script as the host runs it.</summary>
    public sealed class ScriptRun
    {
        private static readonly string[] preLoadSteps = { "start:", "node:", "owner:", "palette:" };

        private ScriptRun(object script)
        {
            Script = script;
            Arguments = new ArgumentEngineWithBoundValues(NameOf);
            var clientField = script.GetType().GetField("Client", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Client = (IScriptModuleClient)Activator.CreateInstance(clientField.FieldType);
        }

        public object Script { get; }
        public IScriptModuleClient Client { get; }
        public ArgumentEngineWithBoundValues Arguments { get; }
        public ObjectTree Tree { get; } = new ObjectTree();
        public bool Loaded { get; private set; }

        /// <summary>Every entry of every ScriptAssembly in Scripts.dll.</summary>
        public static List<FactoryEntry> Factories()
        {
            var scripts = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts.dll"));
            var entries = new List<FactoryEntry>();
            foreach (var type in scripts.GetTypes().Where(t => t.Name == "ScriptAssembly").OrderBy(t => t.Namespace))
            {
                var factories = (Dictionary<string, CreateAction<object>>)type.GetField("ModuleFactories").GetValue(null);
                entries.AddRange(factories.OrderBy(f => f.Key, StringComparer.Ordinal).Select(f => new FactoryEntry(type.Namespace, f.Key, f.Value)));
            }
            return entries;
        }

        /// <summary>Creates the script of that key; an unknown key throws <see cref="KeyNotFoundException"/>.</summary>
        public static ScriptRun Create(string key)
        {
            var entry = Factories().FirstOrDefault(f => f.Key == key);
            if (entry == null) throw new KeyNotFoundException("unknown script key '" + key + "'");
            AlgorithmPalettes.Clear();
            return new ScriptRun(entry.Create());
        }

        /// <summary>Creates, loads, runs the steps and stops the script of that key.</summary>
        public static ScriptRun Run(string key, params string[] steps)
        {
            var run = Create(key);
            // start:, node:, owner: and palette: only make sense before load, wherever they stand.
            foreach (var step in steps.Where(IsPreLoad)) run.Step(step);
            bool explicitLoad = steps.Contains("load");
            foreach (var step in steps.Where(s => !IsPreLoad(s)))
            {
                if (!run.Loaded && !explicitLoad) run.Load();
                run.Step(step);
            }
            if (!run.Loaded) run.Load();
            run.Stop();
            return run;
        }

        private static bool IsPreLoad(string step) { return preLoadSteps.Any(step.StartsWith); }

        public void Load()
        {
            Loaded = true;
            HostOutput.Print("load " + Script.GetType().FullName + " on " + Client.GetType().Name);
            Call("_KrugScriptLoad", new ScriptModule(Client, Arguments));
        }

        public void Stop()
        {
            HostOutput.Print("stop");
            Call("_Stop");
        }

        public void Step(string step)
        {
            HostOutput.Print("step " + step);
            int colon = step.IndexOf(':'), equals = step.IndexOf('=');
            string verb = colon < 0 || (equals >= 0 && equals < colon) ? step : step.Substring(0, colon);
            string rest = colon < 0 ? "" : step.Substring(colon + 1);
            switch (verb)
            {
                case "load": Load(); break;
                case "start": Arguments.GetArgument(Guid.Parse(rest)).IsStartScript = true; break;
                case "palette":
                    int eq = rest.IndexOf('=');
                    AlgorithmPalettes.Set(Guid.Parse(rest.Substring(0, eq)), rest.Substring(eq + 1).Split(',').Select(Color.FromName).ToArray());
                    break;
                case "fire": Fire(rest); break;
                case "node": Tree.Add(rest); break;
                case "owner": ((ScriptDescriptor)Client).Owner = new ScriptDescriptorCollection(Tree.Add(rest)); break;
                case "wait": Thread.Sleep(TimeSpan.FromSeconds(double.Parse(rest, CultureInfo.InvariantCulture))); break;
                case "show": Show(); break;
                default:
                    if (equals < 0) throw new ArgumentException("unknown step '" + step + "'");
                    Arguments.GetBoundValue(Guid.Parse(step.Substring(0, equals))).SetValue(new AttributeValue(Parse(step.Substring(equals + 1))));
                    break;
            }
        }

        /// <summary>Raises Transformation_*.OnTransformation or Reaction*.ReactionStart of the client.</summary>
        private void Fire(string name)
        {
            var source = Client.GetEventSourceInstance(name);
            if (source is Transformation transformation) transformation.Raise();
            else if (source is Reaction reaction) reaction.Raise();
            else throw new ArgumentException("no event source '" + name + "'");
        }

        /// <summary>true/false, an integer, a decimal number, else text.</summary>
        private static object Parse(string text)
        {
            if (bool.TryParse(text, out bool flag)) return flag;
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int integer)) return integer;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number)) return number;
            return text;
        }

        private void Show()
        {
            foreach (var property in Client.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
                HostOutput.Print("client " + property.Name + " = " + property.GetValue(Client));
            foreach (var value in Arguments.BoundValues)
                HostOutput.Print("value " + value.Name + " {" + value.Id + "} = " + BoundValue.Describe(value.GetValue().AsObject));
        }

        /// <summary>A bound value is named after the script's field that holds it, else by its Guid.</summary>
        private string NameOf(BoundValue value)
        {
            var field = Script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(f => f.FieldType == typeof(BoundValue) && f.GetValue(Script) == value);
            return field == null ? "{" + value.Id + "}" : field.Name.TrimStart('_');
        }

        private void Call(string method, params object[] args)
        {
            try
            {
                Script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(Script, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
