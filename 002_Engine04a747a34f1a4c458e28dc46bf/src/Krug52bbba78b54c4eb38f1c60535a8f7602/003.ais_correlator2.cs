/*
 * Seven independent script loaders attach behavior to graphic primitives supplied by a
 * ScriptModule, each in its own namespace so the shared class name _KrugScriptLoader does not
 * collide. A host calls _KrugScriptLoad first. It caches the module and its client cast to a
 * concrete primitive type, looks up named event sources on that client, and then runs a guarded
 * start hook. _Stop runs the stop hook and then drops references. Four loaders also subscribe to a
 * Reaction's ReactionStart through an EventProxy; each firing decodes a fixed Base64 presentation
 * locator and passes it, with three fixed GUIDs and a fixed point and size, to
 * AlgorithmCrossing.FunctionExpression. The define makes calls to any method marked
 * Conditional("TRACE") compile in this file.
 */
#define TRACE

namespace Krug52bbba78b54c4eb38f1c60535a8f7602 {
    /// <summary>
    /// Loader for a VolumeRectangle client that forwards one reaction to a presentation call.
    /// Deriving from MarshalByRefObject means a caller in another application domain holds a proxy
    /// to this instance rather than a serialized copy, so the fields set during load stay with this
    /// object.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript {
        /// <summary>
        /// Typed view of module.Client, passed as the first argument of FunctionExpression by the
        /// reaction handler. _Stop does not clear it, so it stays referenced after stop.
        /// </summary>
        private Krug.GraphicEngine.Primitives.VolumeRectangle Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// Wrapper around the reaction handler. The same instance must be used to subscribe and to
        /// unsubscribe, because delegate removal matches by target object and method; replacing it
        /// between load and stop would leave the original subscription attached.
        /// </summary>
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReactione0a0007ce38644c996139f3194d80be4_Proxy;
        private Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;
        /// <summary>
        /// Event source fetched by name from the client; its ReactionStart event is what drives the
        /// handler below.
        /// </summary>
        private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactione0a0007ce38644c996139f3194d80be4;
        /// <summary>
        /// Order matters here. The proxy is built before the subscription that binds to its
        /// OnEvent, and _StartUserCode runs last, so any code it holds sees every field assigned.
        /// Nothing here is inside a try, so a failed cast or lookup leaves the earlier fields set
        /// and propagates to the caller.
        /// </summary>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            this.Module = module;
            // Module.Client is cast here and read untyped below; both refer to the same object. A
            // client of another type throws InvalidCastException here, before anything is
            // subscribed.
            this.Client = ((Krug.GraphicEngine.Primitives.VolumeRectangle)(module.Client));
            this._OnReactione0a0007ce38644c996139f3194d80be4_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnReactione0a0007ce38644c996139f3194d80be4));
            // A null result is stored without error because casting null succeeds, but a source of
            // another type throws and stops the load.
            this._primitive = ((Krug.GraphicEngine.Primitives.VolumeRectangle)(Module.Client.GetEventSourceInstance("_primitive")));
            // If this lookup returns null, the cast succeeds and the += below throws
            // NullReferenceException, so no handler is attached.
            this.Reactione0a0007ce38644c996139f3194d80be4 = ((Krug.GraphicEngine.Algorithms.Reactions.Reaction)(Module.Client.GetEventSourceInstance("Reactione0a0007ce38644c996139f3194d80be4")));
            // From here on, each ReactionStart raised by this reaction reaches the private handler
            // through the proxy's OnEvent, not directly.
            this.Reactione0a0007ce38644c996139f3194d80be4.ReactionStart += new System.EventHandler(this._OnReactione0a0007ce38644c996139f3194d80be4_Proxy.OnEvent);
            this._StartUserCode();
        }
        /// <summary>
        /// Expects a prior successful load. The stop hook runs first while the handler is still
        /// attached, then the handler is detached, and only then are references cleared. Clearing
        /// the proxy or the reaction before the -= would throw NullReferenceException, since both
        /// are read to build the delegate being removed.
        /// </summary>
        public void _Stop() {
            this._StopUserCode();
            // A fresh EventHandler over the same proxy instance and OnEvent method compares equal
            // to the one added at load, so this removes that subscription.
            this.Reactione0a0007ce38644c996139f3194d80be4.ReactionStart -= new System.EventHandler(this._OnReactione0a0007ce38644c996139f3194d80be4_Proxy.OnEvent);
            this._OnReactione0a0007ce38644c996139f3194d80be4_Proxy = null;
            this._primitive = null;
            this.Reactione0a0007ce38644c996139f3194d80be4 = null;
        }
        /// <summary>
        /// Runs on every ReactionStart. sender and e are never read, so every firing produces the
        /// same call. Decode and call share one try, so a failed decode skips FunctionExpression
        /// and leaves only a warning trace.
        /// </summary>
        private void OnReactione0a0007ce38644c996139f3194d80be4(object sender, System.EventArgs e) {
            try {
                // The literal is a serialized PresentationLocator. It is decoded anew on each
                // event rather than cached, so changing the target means replacing the literal.
                Krug.ObjectModel.Binding.PresentationLocator LocationObject1 = Krug.SCADA.Core.Desktops.AlgorithmCrossing.Base64StringToPresentationLocator("AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNTQxLjMsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAABFMS7QltC40LvQvtC5INC00L7QvCAxMCDRjdGC0LDQttC10Lku0K3RgtCw0LbQuC4xINGN0YLQsNC2WzEg0Y3RgtCw0LZdBgQAAAAKMSDRjdGC0LDQtgkFAAAABQUAAAAuS3J1Zy5PYmplY3RNb2RlbC5CaW5kaW5nLk9iamVjdFRyZWVOb2RlTG9jYXRvcgYAAAAIUGF0aFR5cGUISGludFBhdGgNUHJvamVjdEl0ZW1JZAZUcmVlSWQKVHJlZU5vZGVJZAxSZWxhdGl2ZVBhdGgAAQMDAwEIC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkAgAAAAEAAAAGBgAAADkxLtCW0LjQu9C+0Lkg0LTQvtC8IDEwINGN0YLQsNC20LXQuS7QrdGC0LDQttC4LjEg0Y3RgtCw0LYE+f///wtTeXN0ZW0uR3VpZAsAAAACX2ECX2ICX2MCX2QCX2UCX2YCX2cCX2gCX2kCX2oCX2sAAAAAAAAAAAAAAAgHBwICAgICAgICAAAAAAAAAAAAAAAAAAAAAAH4////+f///wAAAAAAAAAAAAAAAAAAAAAB9/////n///8AAAAAAAAAAAAAAAAAAAAABgoAAAAV0K3RgtCw0LbQuC4xINGN0YLQsNC2CwAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");
                // Passes the typed client, behavior U, three fixed GUIDs, the locator upcast to
                // Locator, a point of 200, 200 and a size of 800 by 600. All four reaction
                // handlers pass identical values here except for the locator.
                Krug.SCADA.Core.Desktops.AlgorithmCrossing.FunctionExpression(Client, Krug.SCADA.Core.Desktops.AlgorithmCrossingBehavior.U, new System.Guid("f58caa08-ff37-49f2-9a57-f365444b1b6b"), new System.Guid("2e828494-cba5-4c2b-8c75-da74d3a4b5f4"), new System.Guid("27e0df34-df79-4612-9da8-0328c9d202e1"), ((Krug.Tools.Binding.Locator)(LocationObject1)), new System.Drawing.Point(200, 200), new System.Drawing.Size(800, 600));
            }
            catch (System.Exception ExceptionObject1) {
                // Passes event id 0 and the exception object itself as trace data. The exception
                // is swallowed here, so it never returns through the proxy to whatever raised
                // ReactionStart.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
        /// <summary>
        /// Start hook with an empty try body. Statements placed inside would have their exceptions
        /// logged as warnings instead of escaping _KrugScriptLoad.
        /// </summary>
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
        /// <summary>
        /// Stop hook guarded the same way. _Stop calls it before detaching the reaction, so code
        /// placed here still runs while the handler can fire.
        /// </summary>
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
    }
}
namespace Krugfd66dec8e6bc46ec914b19f17c7272fa {
    /// <summary>
    /// Loader for an RtfText client with no reaction. Load only caches the module, the typed client
    /// and the "_primitive" source before running the start hook, so this loader never calls
    /// FunctionExpression and _Stop has no subscription to remove.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript {
        private Krug.GraphicEngine.Primitives.RtfText Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.GraphicEngine.Primitives.RtfText _primitive;
        /// <summary>
        /// Each step is unguarded; only the hook call at the end is wrapped in a try.
        /// </summary>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            this.Module = module;
            this.Client = ((Krug.GraphicEngine.Primitives.RtfText)(module.Client));
            // If the named source is not an RtfText, the cast throws and _StartUserCode is never
            // reached.
            this._primitive = ((Krug.GraphicEngine.Primitives.RtfText)(Module.Client.GetEventSourceInstance("_primitive")));
            this._StartUserCode();
        }
        /// <summary>
        /// Only _primitive is cleared; Client and Module stay referenced after stop.
        /// </summary>
        public void _Stop() {
            this._StopUserCode();
            this._primitive = null;
        }
        /// <summary>
        /// Empty guarded hook; a throw placed here would be logged, and _KrugScriptLoad would still
        /// return normally.
        /// </summary>
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
    }
}
namespace Krug06efa5ea95f84efb87987fc17c15aa7c {
    /// <summary>
    /// Loader with the same reaction wiring as the VolumeRectangle one, but its client is a Group,
    /// and that Group is what FunctionExpression receives.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript {
        private Krug.GraphicEngine.Group Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReactionb132c3c10d8e4972b3b53b8c24577a1c_Proxy;
        private Krug.GraphicEngine.Group _primitive;
        private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactionb132c3c10d8e4972b3b53b8c24577a1c;
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            this.Module = module;
            this.Client = ((Krug.GraphicEngine.Group)(module.Client));
            // The proxy must exist before the subscription below; building the delegate over a
            // still-null proxy field would throw NullReferenceException.
            this._OnReactionb132c3c10d8e4972b3b53b8c24577a1c_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnReactionb132c3c10d8e4972b3b53b8c24577a1c));
            this._primitive = ((Krug.GraphicEngine.Group)(Module.Client.GetEventSourceInstance("_primitive")));
            // The lookup key is this reaction's own name string, so each loader binds only to its
            // own reaction.
            this.Reactionb132c3c10d8e4972b3b53b8c24577a1c = ((Krug.GraphicEngine.Algorithms.Reactions.Reaction)(Module.Client.GetEventSourceInstance("Reactionb132c3c10d8e4972b3b53b8c24577a1c")));
            // The handler runs only through this subscription; nothing else in the class calls it.
            this.Reactionb132c3c10d8e4972b3b53b8c24577a1c.ReactionStart += new System.EventHandler(this._OnReactionb132c3c10d8e4972b3b53b8c24577a1c_Proxy.OnEvent);
            this._StartUserCode();
        }
        /// <summary>
        /// Same order as the other reaction loaders: hook, detach, then clear. Client and Module
        /// survive the stop.
        /// </summary>
        public void _Stop() {
            this._StopUserCode();
            // Detaches using the still-set proxy field; that field is cleared only afterwards.
            this.Reactionb132c3c10d8e4972b3b53b8c24577a1c.ReactionStart -= new System.EventHandler(this._OnReactionb132c3c10d8e4972b3b53b8c24577a1c_Proxy.OnEvent);
            this._OnReactionb132c3c10d8e4972b3b53b8c24577a1c_Proxy = null;
            this._primitive = null;
            this.Reactionb132c3c10d8e4972b3b53b8c24577a1c = null;
        }
        /// <summary>
        /// Handler for this Group's reaction. Only the locator literal differs from the other
        /// handlers.
        /// </summary>
        private void OnReactionb132c3c10d8e4972b3b53b8c24577a1c(object sender, System.EventArgs e) {
            try {
                // Decoding happens inside the try, so a payload the decoder rejects shows up only
                // as a warning trace.
                Krug.ObjectModel.Binding.PresentationLocator LocationObject1 = Krug.SCADA.Core.Desktops.AlgorithmCrossing.Base64StringToPresentationLocator("AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNTQxLjMsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAABHMS7QltC40LvQvtC5INC00L7QvCAxMCDRjdGC0LDQttC10Lku0K3RgtCw0LbQuC4wINGN0YLQsNC2W9Cf0L7QtNCy0LDQu10GBAAAAAzQn9C+0LTQstCw0LsJBQAAAAUFAAAALktydWcuT2JqZWN0TW9kZWwuQmluZGluZy5PYmplY3RUcmVlTm9kZUxvY2F0b3IGAAAACFBhdGhUeXBlCEhpbnRQYXRoDVByb2plY3RJdGVtSWQGVHJlZUlkClRyZWVOb2RlSWQMUmVsYXRpdmVQYXRoAAEDAwMBCAtTeXN0ZW0uR3VpZAtTeXN0ZW0uR3VpZAtTeXN0ZW0uR3VpZAIAAAABAAAABgYAAAA5MS7QltC40LvQvtC5INC00L7QvCAxMCDRjdGC0LDQttC10Lku0K3RgtCw0LbQuC4wINGN0YLQsNC2BPn///8LU3lzdGVtLkd1aWQLAAAAAl9hAl9iAl9jAl9kAl9lAl9mAl9nAl9oAl9pAl9qAl9rAAAAAAAAAAAAAAAIBwcCAgICAgICAgAAAAAAAAAAAAAAAAAAAAAB+P////n///8AAAAAAAAAAAAAAAAAAAAAAff////5////AAAAAAAAAAAAAAAAAAAAAAYKAAAAFdCt0YLQsNC20LguMCDRjdGC0LDQtgsAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");
                // The Group client goes in as the first argument. Behavior, GUIDs, point and size
                // match the other handlers exactly.
                Krug.SCADA.Core.Desktops.AlgorithmCrossing.FunctionExpression(Client, Krug.SCADA.Core.Desktops.AlgorithmCrossingBehavior.U, new System.Guid("f58caa08-ff37-49f2-9a57-f365444b1b6b"), new System.Guid("2e828494-cba5-4c2b-8c75-da74d3a4b5f4"), new System.Guid("27e0df34-df79-4612-9da8-0328c9d202e1"), ((Krug.Tools.Binding.Locator)(LocationObject1)), new System.Drawing.Point(200, 200), new System.Drawing.Size(800, 600));
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
        /// <summary>
        /// Called first in _Stop, while the reaction subscription is still in place.
        /// </summary>
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
    }
}
namespace Krug36f7b9d1fb904caf8153055106375cbf {
    /// <summary>
    /// VolumeRectangle loader without a reaction. It resolves only "_primitive" and subscribes to
    /// nothing, so FunctionExpression is never called from this type.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript {
        private Krug.GraphicEngine.Primitives.VolumeRectangle Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            this.Module = module;
            this.Client = ((Krug.GraphicEngine.Primitives.VolumeRectangle)(module.Client));
            // A wrong source type throws InvalidCastException out of load; a null result is kept
            // as is.
            this._primitive = ((Krug.GraphicEngine.Primitives.VolumeRectangle)(Module.Client.GetEventSourceInstance("_primitive")));
            this._StartUserCode();
        }
        public void _Stop() {
            this._StopUserCode();
            // Nothing was subscribed at load, so clearing the one looked-up field is the whole
            // teardown after the hook.
            this._primitive = null;
        }
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
    }
}
namespace Krug9d5c39ff2a3b461c82ae5241b5b0e645 {
    /// <summary>
    /// Second RtfText loader with the same shape as the first. Separate namespaces make the two
    /// distinct classes despite the matching code.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript {
        private Krug.GraphicEngine.Primitives.RtfText Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.GraphicEngine.Primitives.RtfText _primitive;
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            this.Module = module;
            this.Client = ((Krug.GraphicEngine.Primitives.RtfText)(module.Client));
            // The looked-up source must be an RtfText, like the client, or load stops at this
            // cast.
            this._primitive = ((Krug.GraphicEngine.Primitives.RtfText)(Module.Client.GetEventSourceInstance("_primitive")));
            this._StartUserCode();
        }
        public void _Stop() {
            this._StopUserCode();
            // Client and Module stay set after stop, as in the other loaders.
            this._primitive = null;
        }
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
    }
}
namespace Krugff0aa0a2d72249efbf640e764ae3fc98 {
    /// <summary>
    /// Group loader wired to its own reaction. Apart from identifiers and the locator literal, it
    /// matches the other Group loaders.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript {
        private Krug.GraphicEngine.Group Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReaction946b5b59b6d8478389ba003492f9efbc_Proxy;
        private Krug.GraphicEngine.Group _primitive;
        private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction946b5b59b6d8478389ba003492f9efbc;
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            this.Module = module;
            this.Client = ((Krug.GraphicEngine.Group)(module.Client));
            // The reaction will hold a reference to the proxy's OnEvent rather than to the private
            // handler directly, so the handler is reached only through this wrapper.
            this._OnReaction946b5b59b6d8478389ba003492f9efbc_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnReaction946b5b59b6d8478389ba003492f9efbc));
            this._primitive = ((Krug.GraphicEngine.Group)(Module.Client.GetEventSourceInstance("_primitive")));
            // A null or wrongly typed result here prevents the subscription: a null fails at the
            // += and a wrong type fails at this cast.
            this.Reaction946b5b59b6d8478389ba003492f9efbc = ((Krug.GraphicEngine.Algorithms.Reactions.Reaction)(Module.Client.GetEventSourceInstance("Reaction946b5b59b6d8478389ba003492f9efbc")));
            // Once this succeeds, _Stop must run before the fields are discarded, or the reaction
            // keeps the proxy and this loader alive.
            this.Reaction946b5b59b6d8478389ba003492f9efbc.ReactionStart += new System.EventHandler(this._OnReaction946b5b59b6d8478389ba003492f9efbc_Proxy.OnEvent);
            this._StartUserCode();
        }
        public void _Stop() {
            this._StopUserCode();
            // The removal succeeds only because the proxy field still holds the instance used at
            // load.
            this.Reaction946b5b59b6d8478389ba003492f9efbc.ReactionStart -= new System.EventHandler(this._OnReaction946b5b59b6d8478389ba003492f9efbc_Proxy.OnEvent);
            this._OnReaction946b5b59b6d8478389ba003492f9efbc_Proxy = null;
            this._primitive = null;
            this.Reaction946b5b59b6d8478389ba003492f9efbc = null;
        }
        /// <summary>
        /// Handler for this Group's reaction; every firing builds a new locator from the fixed
        /// literal and makes one FunctionExpression call.
        /// </summary>
        private void OnReaction946b5b59b6d8478389ba003492f9efbc(object sender, System.EventArgs e) {
            try {
                // The decoded locator is the only per-handler argument; it differs from the other
                // handlers' literals.
                Krug.ObjectModel.Binding.PresentationLocator LocationObject1 = Krug.SCADA.Core.Desktops.AlgorithmCrossing.Base64StringToPresentationLocator("AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNTQxLjMsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAABFMS7QltC40LvQvtC5INC00L7QvCAxMCDRjdGC0LDQttC10Lku0K3RgtCw0LbQuC4yINGN0YLQsNC2WzIg0Y3RgtCw0LZdBgQAAAAKMiDRjdGC0LDQtgkFAAAABQUAAAAuS3J1Zy5PYmplY3RNb2RlbC5CaW5kaW5nLk9iamVjdFRyZWVOb2RlTG9jYXRvcgYAAAAIUGF0aFR5cGUISGludFBhdGgNUHJvamVjdEl0ZW1JZAZUcmVlSWQKVHJlZU5vZGVJZAxSZWxhdGl2ZVBhdGgAAQMDAwEIC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkAgAAAAEAAAAGBgAAADkxLtCW0LjQu9C+0Lkg0LTQvtC8IDEwINGN0YLQsNC20LXQuS7QrdGC0LDQttC4LjIg0Y3RgtCw0LYE+f///wtTeXN0ZW0uR3VpZAsAAAACX2ECX2ICX2MCX2QCX2UCX2YCX2cCX2gCX2kCX2oCX2sAAAAAAAAAAAAAAAgHBwICAgICAgICAAAAAAAAAAAAAAAAAAAAAAH4////+f///wAAAAAAAAAAAAAAAAAAAAAB9/////n///8AAAAAAAAAAAAAAAAAAAAABgoAAAAV0K3RgtCw0LbQuC4yINGN0YLQsNC2CwAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");
                // A throw from this call is caught below along with decode failures, so both are
                // reported the same way.
                Krug.SCADA.Core.Desktops.AlgorithmCrossing.FunctionExpression(Client, Krug.SCADA.Core.Desktops.AlgorithmCrossingBehavior.U, new System.Guid("f58caa08-ff37-49f2-9a57-f365444b1b6b"), new System.Guid("2e828494-cba5-4c2b-8c75-da74d3a4b5f4"), new System.Guid("27e0df34-df79-4612-9da8-0328c9d202e1"), ((Krug.Tools.Binding.Locator)(LocationObject1)), new System.Drawing.Point(200, 200), new System.Drawing.Size(800, 600));
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
    }
}
namespace Krugdccd120e2c8e430faff143db4a48a279 {
    /// <summary>
    /// Last Group loader, structured like the other reaction loaders: load subscribes through a
    /// proxy, the handler forwards a fixed locator, and stop detaches before clearing.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript {
        private Krug.GraphicEngine.Group Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReactiond6dbb72669554f1eaf77fa14d6ec2dd4_Proxy;
        private Krug.GraphicEngine.Group _primitive;
        private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactiond6dbb72669554f1eaf77fa14d6ec2dd4;
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            this.Module = module;
            this.Client = ((Krug.GraphicEngine.Group)(module.Client));
            this._OnReactiond6dbb72669554f1eaf77fa14d6ec2dd4_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(this.OnReactiond6dbb72669554f1eaf77fa14d6ec2dd4));
            this._primitive = ((Krug.GraphicEngine.Group)(Module.Client.GetEventSourceInstance("_primitive")));
            this.Reactiond6dbb72669554f1eaf77fa14d6ec2dd4 = ((Krug.GraphicEngine.Algorithms.Reactions.Reaction)(Module.Client.GetEventSourceInstance("Reactiond6dbb72669554f1eaf77fa14d6ec2dd4")));
            // Subscribes after the proxy and reaction are both assigned; if either is null at this
            // point the statement throws and the start hook is skipped.
            this.Reactiond6dbb72669554f1eaf77fa14d6ec2dd4.ReactionStart += new System.EventHandler(this._OnReactiond6dbb72669554f1eaf77fa14d6ec2dd4_Proxy.OnEvent);
            this._StartUserCode();
        }
        public void _Stop() {
            this._StopUserCode();
            // Relies on delegate equality: the proxy instance and method match those added at
            // load, so exactly that subscription is removed.
            this.Reactiond6dbb72669554f1eaf77fa14d6ec2dd4.ReactionStart -= new System.EventHandler(this._OnReactiond6dbb72669554f1eaf77fa14d6ec2dd4_Proxy.OnEvent);
            this._OnReactiond6dbb72669554f1eaf77fa14d6ec2dd4_Proxy = null;
            this._primitive = null;
            this.Reactiond6dbb72669554f1eaf77fa14d6ec2dd4 = null;
        }
        /// <summary>
        /// sender and e are ignored, so repeated firings repeat the same call with the same
        /// arguments.
        /// </summary>
        private void OnReactiond6dbb72669554f1eaf77fa14d6ec2dd4(object sender, System.EventArgs e) {
            try {
                // The locator is rebuilt from the literal on each event; nothing from earlier
                // firings is kept.
                Krug.ObjectModel.Binding.PresentationLocator LocationObject1 = Krug.SCADA.Core.Desktops.AlgorithmCrossing.Base64StringToPresentationLocator("AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVsLCBWZXJzaW9uPTIuMC4xNTQxLjMsIEN1bHR1cmU9bmV1dHJhbCwgUHVibGljS2V5VG9rZW49NjY2ZGM2MDEyNmJmMjJjMgUBAAAALEtydWcuT2JqZWN0TW9kZWwuQmluZGluZy5QcmVzZW50YXRpb25Mb2NhdG9yBAAAAAhQYXRoVHlwZQhIaW50UGF0aBBQcmVzZW50YXRpb25OYW1lDU9iamVjdExvY2F0b3IAAQEECC5LcnVnLk9iamVjdE1vZGVsLkJpbmRpbmcuT2JqZWN0VHJlZU5vZGVMb2NhdG9yAgAAAAIAAAABAAAABgMAAABFMS7QltC40LvQvtC5INC00L7QvCAxMCDRjdGC0LDQttC10Lku0K3RgtCw0LbQuC4zINGN0YLQsNC2WzMg0Y3RgtCw0LZdBgQAAAAKMyDRjdGC0LDQtgkFAAAABQUAAAAuS3J1Zy5PYmplY3RNb2RlbC5CaW5kaW5nLk9iamVjdFRyZWVOb2RlTG9jYXRvcgYAAAAIUGF0aFR5cGUISGludFBhdGgNUHJvamVjdEl0ZW1JZAZUcmVlSWQKVHJlZU5vZGVJZAxSZWxhdGl2ZVBhdGgAAQMDAwEIC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkC1N5c3RlbS5HdWlkAgAAAAEAAAAGBgAAADkxLtCW0LjQu9C+0Lkg0LTQvtC8IDEwINGN0YLQsNC20LXQuS7QrdGC0LDQttC4LjMg0Y3RgtCw0LYE+f///wtTeXN0ZW0uR3VpZAsAAAACX2ECX2ICX2MCX2QCX2UCX2YCX2cCX2gCX2kCX2oCX2sAAAAAAAAAAAAAAAgHBwICAgICAgICAAAAAAAAAAAAAAAAAAAAAAH4////+f///wAAAAAAAAAAAAAAAAAAAAAB9/////n///8AAAAAAAAAAAAAAAAAAAAABgoAAAAV0K3RgtCw0LbQuC4zINGN0YLQsNC2CwAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==");
                // Same fixed behavior, GUIDs, point of 200, 200 and size of 800 by 600 as the
                // other handlers, with this Group as the client.
                Krug.SCADA.Core.Desktops.AlgorithmCrossing.FunctionExpression(Client, Krug.SCADA.Core.Desktops.AlgorithmCrossingBehavior.U, new System.Guid("f58caa08-ff37-49f2-9a57-f365444b1b6b"), new System.Guid("2e828494-cba5-4c2b-8c75-da74d3a4b5f4"), new System.Guid("27e0df34-df79-4612-9da8-0328c9d202e1"), ((Krug.Tools.Binding.Locator)(LocationObject1)), new System.Drawing.Point(200, 200), new System.Drawing.Size(800, 600));
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
        /// <summary>
        /// Final stop hook; it runs before the reaction is detached, and exceptions in it are
        /// logged rather than aborting _Stop.
        /// </summary>
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception ExceptionObject1) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ExceptionObject1)));
            }
        }
    }
}
