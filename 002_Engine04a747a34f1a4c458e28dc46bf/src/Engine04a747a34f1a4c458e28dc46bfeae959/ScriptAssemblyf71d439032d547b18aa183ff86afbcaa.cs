/*
 * Maps string keys to factories that create script loaders, and defines the loader classes those
 * factories build. Each loader binds to a ScriptModule by casting the module's client and named
 * components to concrete graphic types, then runs its start code. Its _Stop method runs the stop
 * code and drops those references. One loader also subscribes to a reaction's start event; the
 * handler builds a locator from an embedded string and passes it to
 * AlgorithmCrossing.FunctionExpression. Every user-code section catches its own exceptions and
 * logs them as warnings, so callers never see them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Logging;
using Krug.Tools.BaseObjects;
using Krug.Tools.PropertySerialization;
using Krug.Tools.Context;
using Krug.Tools.Binding;
using Krug.Tools.Measures;
using Krug.Tools.Extensions;
using Krug.Tools.IO;
using Krug.Tools.Network;
using Krug.Tools.Network.Web;

using Krug.GraphicEngine;
using Krug.GraphicEngine.Core;
using Krug.GraphicEngine.Primitives;
using Krug.SCADA.Core;
using Krug.SCADA.Core.Desktops;
using Krug.ObjectModel;
using Krug.ObjectModel.Binding;
using System.Drawing;

namespace Engine04a747a34f1a4c458e28dc46bfeae959
{
    /// <summary>
    /// Holds the key-to-factory table. It is static, so the table is built once per type
    /// initialization and shared by every caller.
    /// </summary>
    public static class ScriptAssembly
    {
        /// <summary>
        /// The ModuleFactories initializer runs before this constructor body, so the dictionary
        /// already exists when the Add calls run, even though its declaration comes later in the
        /// class.
        /// </summary>
        static ScriptAssembly()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, which would surface as a
            // type initialization failure, so each key here must be distinct. Each delegate
            // creates a fresh loader on every call rather than reusing one.
            ModuleFactories.Add("Krugc6da43cffaed4b2ebbea27c1eeed208c", delegate() { return new Krugc6da43cffaed4b2ebbea27c1eeed208c._KrugScriptLoader(); } );
            ModuleFactories.Add("Kruga64c74f8234847ca833a02d4ec7929cd", delegate() { return new Kruga64c74f8234847ca833a02d4ec7929cd._KrugScriptLoader(); } );
            ModuleFactories.Add("Krugaa22c570a1d848b5ba3ab688718871ef", delegate() { return new Krugaa22c570a1d848b5ba3ab688718871ef._KrugScriptLoader(); } );
            ModuleFactories.Add("Krugf7f8977ba54c49a4ab58de5898ec4159", delegate() { return new Krugf7f8977ba54c49a4ab58de5898ec4159._KrugScriptLoader(); } );
            ModuleFactories.Add("Krug52bbba78b54c4eb38f1c60535a8f7602", delegate() { return new Krug52bbba78b54c4eb38f1c60535a8f7602._KrugScriptLoader(); } );
            ModuleFactories.Add("Krugfd66dec8e6bc46ec914b19f17c7272fa", delegate() { return new Krugfd66dec8e6bc46ec914b19f17c7272fa._KrugScriptLoader(); } );
            ModuleFactories.Add("Krug06efa5ea95f84efb87987fc17c15aa7c", delegate() { return new Krug06efa5ea95f84efb87987fc17c15aa7c._KrugScriptLoader(); } );
            ModuleFactories.Add("Krug36f7b9d1fb904caf8153055106375cbf", delegate() { return new Krug36f7b9d1fb904caf8153055106375cbf._KrugScriptLoader(); } );
            ModuleFactories.Add("Krug9d5c39ff2a3b461c82ae5241b5b0e645", delegate() { return new Krug9d5c39ff2a3b461c82ae5241b5b0e645._KrugScriptLoader(); } );
            ModuleFactories.Add("Krugff0aa0a2d72249efbf640e764ae3fc98", delegate() { return new Krugff0aa0a2d72249efbf640e764ae3fc98._KrugScriptLoader(); } );
            ModuleFactories.Add("Krugdccd120e2c8e430faff143db4a48a279", delegate() { return new Krugdccd120e2c8e430faff143db4a48a279._KrugScriptLoader(); } );
            ModuleFactories.Add("Krug5e680b9443c34cc99ddacce9e130b72a", delegate() { return new Krug5e680b9443c34cc99ddacce9e130b72a._KrugScriptLoader(); } );
            ModuleFactories.Add("Krug899aa790784d4dd788bbf0024299506c", delegate() { return new Krug899aa790784d4dd788bbf0024299506c._KrugScriptLoader(); } );
            ModuleFactories.Add("Krugdbc9a50c04ed4486b72ba8c370c4c789", delegate() { return new Krugdbc9a50c04ed4486b72ba8c370c4c789._KrugScriptLoader(); } );
            ModuleFactories.Add("Krug797c46f42dac4304b6f9e547c5277c70", delegate() { return new Krug797c46f42dac4304b6f9e547c5277c70._KrugScriptLoader(); } );
            ModuleFactories.Add("Krug73cd801f3d9541229f6a4b4e9417cc5b", delegate() { return new Krug73cd801f3d9541229f6a4b4e9417cc5b._KrugScriptLoader(); } );
            ModuleFactories.Add("Krug718ab661359543a4a5a3de884a491fa1", delegate() { return new Krug718ab661359543a4a5a3de884a491fa1._KrugScriptLoader(); } );
            ModuleFactories.Add("Krugce687d006c984f128833cd29e6a04dff", delegate() { return new Krugce687d006c984f128833cd29e6a04dff._KrugScriptLoader(); } );
            ModuleFactories.Add("Krugea0ca9fa301743608251a4baa2a177c8", delegate() { return new Krugea0ca9fa301743608251a4baa2a177c8._KrugScriptLoader(); } );
            ModuleFactories.Add("Krug194af98a3cf043999ebe678ad82bb816", delegate() { return new Krug194af98a3cf043999ebe678ad82bb816._KrugScriptLoader(); } );
            ModuleFactories.Add("Krug2f5f9a0cfc4b47fa933e746102c9c79a", delegate() { return new Krug2f5f9a0cfc4b47fa933e746102c9c79a._KrugScriptLoader(); } );
            ModuleFactories.Add("Krugdfe30cb440b6492b8716ac05c9fd6100", delegate() { return new Krugdfe30cb440b6492b8716ac05c9fd6100._KrugScriptLoader(); } );
            ModuleFactories.Add("Zenlero", delegate() { return new Zenlero._KrugScriptLoader(); } );
            ModuleFactories.Add("Seldanex", delegate() { return new Seldanex._KrugScriptLoader(); } );
        }

        /// <summary>
        /// Readonly fixes the reference, not the contents, so entries can still be added or removed
        /// after the static constructor has filled it.
        /// </summary>
        public static readonly Dictionary<String, CreateAction<object>> ModuleFactories = new Dictionary<String, CreateAction<object>>();
    }
}
#pragma warning disable 1591
// Скрипт: Новый скрипт
namespace Krugc6da43cffaed4b2ebbea27c1eeed208c
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets instances be used across application domain boundaries
    /// by reference rather than by copy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        /// <summary>
        /// Call this once before _Stop. The fields it sets are the ones _Stop and the user code
        /// rely on.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            this.Module = module;
            // The explicit cast throws InvalidCastException if the module's client is not a Group.
            // That exception is not caught here, so loading fails before any user code runs.
            this.Client = (Krug.GraphicEngine.Group)module.Client;

            // Reads the component through the Module field set just above, so the assignment order
            // matters. This cast also throws if the named instance is of another type.
            _primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");

            // Start code runs only after every component field is assigned, so it can use them.
            _StartUserCode();
        }

        /// <summary>
        /// Stop code runs before the references are cleared, so it can still reach the components.
        /// </summary>
        public void _Stop()
        {
            // Exceptions from stop code are caught inside _StopUserCode, so the clearing below
            // always runs.
            _StopUserCode();
            _primitive = null;
        }

        void _StartUserCode()
        {
            // The #line directives attribute diagnostics in this block to the named script file
            // instead of this source file.
            try
            {
#line 1 "/KrugScripts/Новый скрипт/Start.cs"
#line default
#line hidden
            }
            catch (Exception e)
            {
                // Logs the exception at Warning level with event id 0 and swallows it, so a
                // failing start section does not stop loading.
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        void _StopUserCode()
        {
            try
            {
#line 1 "/KrugScripts/Новый скрипт/Stop.cs"
#line default
#line hidden
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        /// <summary>
        /// Same object as Module.Client, held with its concrete type so user code can use it
        /// without casting.
        /// </summary>
        Krug.GraphicEngine.Group Client;
        ScriptModule Module;
        # region Компоненты
        /// <summary>
        /// Resolved by name from the client's event sources and set to null in _Stop.
        /// </summary>
        Krug.GraphicEngine.Group _primitive;
        # endregion


    }
}
#pragma warning restore 1591
#pragma warning disable 1591
// Скрипт: Новый скрипт
namespace Kruga64c74f8234847ca833a02d4ec7929cd
{

    /// <summary>
    /// Same lifecycle as the loader above, but the client and component are cast to Rectangle.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        public void _KrugScriptLoad(ScriptModule module)
        {
            this.Module = module;
            // Throws InvalidCastException if the client is not a Rectangle.
            this.Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;

            _primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");

            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();
            _primitive = null;
        }

        void _StartUserCode()
        {
            try
            {
#line 1 "/KrugScripts/Новый скрипт/Start.cs"
#line default
#line hidden
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        void _StopUserCode()
        {
            try
            {
#line 1 "/KrugScripts/Новый скрипт/Stop.cs"
#line default
#line hidden
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        Krug.GraphicEngine.Primitives.Rectangle Client;
        ScriptModule Module;
        # region Компоненты
        Krug.GraphicEngine.Primitives.Rectangle _primitive;
        # endregion


    }
}
#pragma warning restore 1591
#pragma warning disable 1591
// Скрипт: Новый скрипт
namespace Krugaa22c570a1d848b5ba3ab688718871ef
{

    /// <summary>
    /// Same lifecycle again, with VolumeRectangle as the expected client and component type.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        public void _KrugScriptLoad(ScriptModule module)
        {
            this.Module = module;
            // Throws InvalidCastException if the client is not a VolumeRectangle.
            this.Client = (Krug.GraphicEngine.Primitives.VolumeRectangle)module.Client;

            _primitive = (Krug.GraphicEngine.Primitives.VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");

            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();
            _primitive = null;
        }

        void _StartUserCode()
        {
            try
            {
#line 1 "/KrugScripts/Новый скрипт/Start.cs"
#line default
#line hidden
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        void _StopUserCode()
        {
            try
            {
#line 1 "/KrugScripts/Новый скрипт/Stop.cs"
#line default
#line hidden
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        Krug.GraphicEngine.Primitives.VolumeRectangle Client;
        ScriptModule Module;
        # region Компоненты
        Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;
        # endregion


    }
}
#pragma warning restore 1591
#pragma warning disable 1591
// Скрипт: Новый скрипт
namespace Krugf7f8977ba54c49a4ab58de5898ec4159
{

    /// <summary>
    /// Adds an event subscription to the load and stop sequence. The reaction component's start
    /// event is wired during load and unwired during stop.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
    {
        public void _KrugScriptLoad(ScriptModule module)
        {
            this.Module = module;
            this.Client = (Krug.GraphicEngine.Group)module.Client;
            // The proxy is created before subscribing and kept in a field, so the same instance is
            // used for both subscribe and unsubscribe.
            _OnReaction82faa88b15e34f9caa048e45d8f4d113_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(this.OnReaction82faa88b15e34f9caa048e45d8f4d113);

            _primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");
            // Cast to Reaction. A null or mistyped result makes the subscription below throw, and
            // the load then fails before the start code runs.
            Reaction82faa88b15e34f9caa048e45d8f4d113 = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reaction82faa88b15e34f9caa048e45d8f4d113");
            // The event source holds a delegate whose target is the proxy, not this loader
            // directly.
            Reaction82faa88b15e34f9caa048e45d8f4d113.ReactionStart += new System.EventHandler(_OnReaction82faa88b15e34f9caa048e45d8f4d113_Proxy.OnEvent);

            _StartUserCode();
        }

        /// <summary>
        /// Reverses the load sequence. Stop code runs first, then the handler is detached, then the
        /// references are cleared.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            // Removing a newly built delegate works because delegate equality compares target and
            // method, and both match the proxy's OnEvent. This must happen before the proxy field
            // is cleared, or the lookup would throw NullReferenceException.
            Reaction82faa88b15e34f9caa048e45d8f4d113.ReactionStart -= new System.EventHandler(_OnReaction82faa88b15e34f9caa048e45d8f4d113_Proxy.OnEvent);
            _OnReaction82faa88b15e34f9caa048e45d8f4d113_Proxy = null;
            _primitive = null;
            Reaction82faa88b15e34f9caa048e45d8f4d113 = null;
        }

        /// <summary>
        /// Runs each time the reaction raises ReactionStart. Any exception inside it is logged
        /// rather than returned to the event source.
        /// </summary>
        private void OnReaction82faa88b15e34f9caa048e45d8f4d113(object sender, System.EventArgs e)
        {
            try
            {
#line hidden
                {
#line 1 "/KrugScripts/Новый скрипт/OnReaction82faa88b15e34f9caa048e45d8f4d113.cs"
                    
                // The embedded string is turned into a locator by the library call. The explicit
                // cast throws if a different type comes back, and the catch below then logs it.
                PresentationLocator locator = (PresentationLocator)AlgorithmCrossing.Base64StringToPresentationLocator( @"AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNTQxLjMsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAABFMS7QltC40LvQvtC5INC00L7QvCAxMCDRjdGC0LDQttC10Lku0K3RgtCw0LbQuC4xINGN0YLQsNC2WzEg0Y3RgtCw0LZdBgQAAAAKMSDRjdGC0LDQtgkFAAAABQUAAAAuS3J1Zy5PYmplY3RNb2RlbC5CaW5kaW5nLk9iamVjdFRyZWVOb2RlTG9jYXRvcgYAAAAIUGF0aFR5cGUISGludFBhdGgNUHJvamVjdEl0ZW1JZAZUcmVlSWQKVHJlZU5vZGVJZAxSZWxhdGl2ZVBhdGgAAQMDAwEIC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkAgAAAAEAAAAGBgAAADkxLtCW0LjQu9C+0Lkg0LTQvtC8IDEwINGN0YLQsNC20LXQuS7QrdGC0LDQttC4LjEg0Y3RgtCw0LYE+f///wtTeXN0ZW0uR3VpZAsAAAACX2ECX2ICX2MCX2QCX2UCX2YCX2cCX2gCX2kCX2oCX2sAAAAAAAAAAAAAAAgHBwICAgICAgICAAAAAAAAAAAAAAAAAAAAAAH4////+f///wAAAAAAAAAAAAAAAAAAAAAB9/////n///8AAAAAAAAAAAAAAAAAAAAABgoAAAAV0K3RgtCw0LbQuC4xINGN0YLQsNC2CwAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");
                // Passes the client, a behavior value of 1, three fixed Guids, the locator, a
                // 200,200 point and an 800 by 600 size. Their meaning is defined by
                // AlgorithmCrossing.
                AlgorithmCrossing.FunctionExpression((IScriptModuleClient)Client, (AlgorithmCrossingBehavior)1, new Guid("f58caa08-ff37-49f2-9a57-f365444b1b6b"), new Guid("2e828494-cba5-4c2b-8c75-da74d3a4b5f4"), new Guid("27e0df34-df79-4612-9da8-0328c9d202e1"), (Locator)locator, new Point(200, 200), new Size(800, 600));
#line default
#line hidden
                }
            }
            catch (Exception ex)
            {
                // Logs the exception at Warning level with event id 0, the same way as the start
                // and stop sections.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        void _StartUserCode()
        {
            try
            {
#line 1 "/KrugScripts/Новый скрипт/Start.cs"
#line default
#line hidden
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        void _StopUserCode()
        {
            try
            {
#line 1 "/KrugScripts/Новый скрипт/Stop.cs"
#line default
#line hidden
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        Krug.GraphicEngine.Group Client;
        ScriptModule Module;
        /// <summary>
        /// Set during load and cleared during stop. _Stop depends on it still being set when it
        /// unsubscribes.
        /// </summary>
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReaction82faa88b15e34f9caa048e45d8f4d113_Proxy;
        # region Компоненты
        Krug.GraphicEngine.Group _primitive;
        /// <summary>
        /// Resolved by name during load. Its ReactionStart event is the one the handler above is
        /// attached to.
        /// </summary>
        Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction82faa88b15e34f9caa048e45d8f4d113;
        # endregion


    }
}
#pragma warning restore 1591
