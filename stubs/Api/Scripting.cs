// Stand-in for the Krug host: the script module, its arguments and the event proxy.
using System;
using System.Collections.Generic;
using Krug.Tools.Binding;

namespace Krug.Tools.Scripting
{
    /// <summary>What a script is attached to: a graphic element or a script descriptor.</summary>
    public interface IScriptModuleClient
    {
        object GetEventSourceInstance(string name);
    }

    public interface IStandartScript
    {
        void _KrugScriptLoad(ScriptModule module);
        void _Stop();
    }

    public class ScriptModule
    {
        public ScriptModule(IScriptModuleClient client, Arguments.ArgumentEngine argumentEngine)
        {
            Client = client;
            ArgumentEngine = argumentEngine;
        }

        public IScriptModuleClient Client { get; }
        public Arguments.ArgumentEngine ArgumentEngine { get; }
    }
}

namespace Krug.Tools.Scripting.EventsBasedScripting
{
    public class EventProxy
    {
        private readonly EventHandler handler;
        public EventProxy(EventHandler handler) { this.handler = handler; }
        public void OnEvent(object sender, EventArgs args) { handler(sender, args); }
    }
}

namespace Krug.Tools.Scripting.Arguments
{
    public class Argument
    {
        public bool IsStartScript { get; set; }
    }

    /// <summary>Names the tag that a script property is bound to; the host reads nothing from it.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ScriptArgumentAttribute : Attribute
    {
        public ScriptArgumentAttribute(int index, string tag) { }
    }

    public class ArgumentEngine
    {
        private readonly Dictionary<Guid, Argument> arguments = new Dictionary<Guid, Argument>();
        private readonly Dictionary<Guid, BoundValue> values = new Dictionary<Guid, BoundValue>();
        private readonly Func<BoundValue, string> name;

        /// <param name="name">how the host names a bound value in what it prints</param>
        public ArgumentEngine(Func<BoundValue, string> name) { this.name = name; }

        public Argument GetArgument(Guid id)
        {
            lock (arguments)
            {
                if (!arguments.TryGetValue(id, out var argument)) arguments[id] = argument = new Argument();
                return argument;
            }
        }

        /// <summary>One bound value per Guid, created empty on first use.</summary>
        public BoundValue GetBoundValue(Guid id)
        {
            lock (values)
            {
                if (!values.TryGetValue(id, out var value)) values[id] = value = new BoundValue(id, name);
                return value;
            }
        }

        public IEnumerable<BoundValue> BoundValues { get { lock (values) return new List<BoundValue>(values.Values); } }
    }

    public class ArgumentEngineWithBoundValues : ArgumentEngine
    {
        public ArgumentEngineWithBoundValues(Func<BoundValue, string> name) : base(name) { }
    }
}
