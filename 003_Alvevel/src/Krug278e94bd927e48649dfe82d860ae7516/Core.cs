/*
 * Holds nine script loaders, each in its own namespace so the shared class name _KrugScriptLoader
 * does not clash. A scripting host starts each loader with _KrugScriptLoad and ends it with _Stop.
 * Five of the loaders bind one argument by Guid and subscribe to the client group's
 * Transformation_Visibility event through an EventProxy. On each event they recompute the group's
 * Visibility from the bound argument and a fixed in/out table: two bind a Byte and use three
 * pairs, and three bind a Boolean and use two pairs. The other four only cast and keep their
 * client and its _primitive event source, one as a Group and three as a StrightLine. In the five
 * event-driven loaders, _Stop dereferences fields that only _KrugScriptLoad fills, so load must
 * come first.
 */
namespace Krug278e94bd927e48649dfe82d860ae7516
{
    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting.ScriptingEngine;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Devices;
    using Krug.Tools.Scripting.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Devices.Network;
    using Krug.Tools.Scripting.GraphicEngine;
    using Krug.Tools.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.AutoStart;
    using Krug.Tools.Scripting.StateMachines;
    using Krug.Tools.Scripting.StateMachines.FiniteStateMachine;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.GraphicEngine.Events;
    using Krug.GraphicEngine;
    using Krug.Tools.Serialization;
    using Krug.Tools.Memory;
    using Krug.Tools.Scripting.Arguments.Backend;
    /// <summary>
    /// Sealed loader that the host drives through the IStandartScript members. Deriving from
    /// MarshalByRefObject lets a caller in another application domain reach it through a proxy
    /// rather than a serialized copy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        /// <summary>
        /// Module client cast to Group on load; the transformation handler both reads and
        /// overwrites its Visibility.
        /// </summary>
        private  Krug.GraphicEngine.Group Client;
        /// <summary>
        /// Host module stored on load; its ArgumentEngine supplies the bound argument, and its
        /// Client supplies the named event sources.
        /// </summary>
        private  ScriptModule Module;
        /// <summary>
        /// Wrapper around OnOnTransformationVisibility. The same instance's OnEvent is added on
        /// load and removed on stop, so this field must stay set between those two calls.
        /// </summary>
        private  Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        /// <summary>
        /// Event source named "_primitive"; it is looked up on load and cleared on stop.
        /// </summary>
        private  Krug.GraphicEngine.Group _primitive;
        /// <summary>
        /// Transformation whose OnTransformation event triggers the visibility recomputation.
        /// </summary>
        private  Krug.GraphicEngine.Transformation Transformation_Visibility;
        /// <summary>
        /// Argument fetched by Guid from the argument engine. The Value property treats a null here
        /// as unbound, and the handler passes it to FunctionExpression as is.
        /// </summary>
        private  Krug.Tools.Binding.BoundValue _Value;
        /// <summary>
        /// Byte view of the bound argument for callers outside the class.
        /// </summary>
        public Byte Value
            {
                get
                {
                    // When nothing is bound, the getter returns what a freshly created Byte-typed
                    // AttributeValue reports instead of throwing. Otherwise it reads the current
                    // bound value as a byte.
                    if (_Value == null) 
                        return new AttributeValue(AttributeValue.TypeCode.Byte).AsByte;
                    else
                        return _Value.GetValue().AsByte;
                }
                set
                {
                    // Writes are silently dropped when nothing is bound. Otherwise the byte is
                    // wrapped in a new AttributeValue and pushed into the binding.
                    if (_Value != null) 
                        _Value.SetValue(new AttributeValue(value));
                }
            }
        /// <summary>
        /// Host entry point. Each step uses fields set by the steps before it, so their order
        /// matters. Any failed explicit cast throws InvalidCastException here and aborts the load
        /// before the subscription is made.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
            {
                // Module must be stored first because the argument lookup two lines down reads
                // Module.ArgumentEngine.
                Module = module;
                // Throws InvalidCastException if the host's client is not a Group.
                Client = (Krug.GraphicEngine.Group)module.Client;
                // The cast requires the argument engine to be an ArgumentEngineWithBoundValues;
                // the Guid selects which argument this loader binds.
                _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new Guid( "86db5fa0-6c0d-45d6-a298-119b85f5c37e" ));
                // The proxy is created before subscribing so that _Stop can later remove the very
                // same OnEvent delegate.
                _OnOnTransformationVisibility_Proxy = new global::Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationVisibility));
                // Event sources are found by name on the module's client, and each result is cast
                // to the type this loader expects.
                _primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance( "_primitive" );
                Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance( "Transformation_Visibility" );
                // Subscribing after _Value is set means even the first event sees the bound
                // argument.
                Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
                // The start hook runs last, once the subscription is live.
                _StartUserCode();
            }

        /// <summary>
        /// Host-called teardown. It dereferences Transformation_Visibility and the proxy, so it
        /// needs a completed _KrugScriptLoad. A second call would throw, because the first call
        /// nulls both fields.
        /// </summary>
        public void _Stop()
            {
                // The stop hook runs first, while the event subscription is still in place.
                _StopUserCode();
                // The handler is removed because the same proxy's OnEvent is passed, so the
                // delegate compares equal to the one added on load.
                this.Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
                // Cleared only after unsubscribing; nulling it earlier would make the line above
                // throw a NullReferenceException.
                _OnOnTransformationVisibility_Proxy = null;
                _primitive = null;
                this.Transformation_Visibility = null;
            }
        /// <summary>
        /// Runs through the proxy on each OnTransformation event. It rebuilds the in/out table,
        /// hands it to FunctionExpression with the current Visibility and the bound argument, then
        /// stores the returned VisibilityX on the client group.
        /// </summary>
        void OnOnTransformationVisibility(Object sender, System.EventArgs e)
            {
                // Exceptions are caught, logged and swallowed below. A failure before the final
                // assignment leaves Client.Visibility unchanged and never propagates to the event
                // source.
                try
                {
                    // A new collection is built per event, so no table state carries over from one
                    // event to the next.
                    Krug.GraphicEngine.Algorithms.InOutValuePairCollection algorithmTransformVisibilityInOutValue = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                    // Inputs are Object-typed and hold boxed Int32 values, while the outputs are
                    // Int32-typed.
                    AttributeValue inValue0 = new AttributeValue(AttributeValue.TypeCode.Object);
                    inValue0.AsObject = 0;
                    AttributeValue outValue0 = new AttributeValue(AttributeValue.TypeCode.Int32);
                    outValue0.AsInt32 = 0;
                    // First pair: input 0, output 0.
                    algorithmTransformVisibilityInOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inValue0, outValue0));
                    AttributeValue inValue1 = new AttributeValue(AttributeValue.TypeCode.Object);
                    inValue1.AsObject = 1;
                    AttributeValue outValue1 = new AttributeValue(AttributeValue.TypeCode.Int32);
                    outValue1.AsInt32 = 1;
                    // Second pair: input 1, output 1.
                    algorithmTransformVisibilityInOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inValue1, outValue1));
                    AttributeValue inValue2 = new AttributeValue(AttributeValue.TypeCode.Object);
                    inValue2.AsObject = 2;
                    AttributeValue outValue2 = new AttributeValue(AttributeValue.TypeCode.Int32);
                    outValue2.AsInt32 = 2;
                    // Third pair: input 2, output 2. The table is the identity on 0 to 2, so a
                    // bound byte of 2 lines up with output 2. Byte values 3 to 255 have no pair in
                    // the table.
                    algorithmTransformVisibilityInOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inValue2, outValue2));
                    // FunctionExpression receives the current Visibility, the BoundValue object
                    // itself rather than its byte reading, the table, the client and a fixed Guid.
                    Krug.GraphicEngine.VisibilityX newValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, algorithmTransformVisibilityInOutValue, Client,  new Guid( "00952c22-a466-4dd3-b3ec-6c9beb42b22a" ) );
                    // This assignment is the only write to Client.Visibility in this class.
                    Client.Visibility = newValue;
                }
                catch (System.Exception eUser)
                {
                    // Logs the exception object as trace data at Warning level with event id 0.
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, eUser);
                }
            }
        /// <summary>
        /// Start hook called at the end of _KrugScriptLoad. Anything it throws is logged instead of
        /// failing the load.
        /// </summary>
        void _StartUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    // Same Warning-level, id 0 trace as the event handler.
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
        /// <summary>
        /// Stop hook called first in _Stop. Exceptions are logged and swallowed, so teardown still
        /// reaches the unsubscribe step.
        /// </summary>
        void _StopUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
    }
}
namespace Kruge9784edc47784ca4b9917938a479e87e
{

    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting.ScriptingEngine;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Devices;
    using Krug.Tools.Scripting.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Devices.Network;
    using Krug.Tools.Scripting.GraphicEngine;
    using Krug.Tools.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.AutoStart;
    using Krug.Tools.Scripting.StateMachines;
    using Krug.Tools.Scripting.StateMachines.FiniteStateMachine;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.GraphicEngine.Events;
    using Krug.GraphicEngine;
    using Krug.Tools.Serialization;
    using Krug.Tools.Memory;
    using Krug.Tools.Scripting.Arguments.Backend;
    /// <summary>
    /// Minimal loader for a Group client. It keeps the module, the client and the _primitive
    /// source, and subscribes to no event, so its teardown has nothing to remove.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        /// <summary>
        /// Module client, cast to Group on load.
        /// </summary>
        private  Krug.GraphicEngine.Group Client;
        private  ScriptModule Module;
        private  Krug.GraphicEngine.Group _primitive;
        public void _KrugScriptLoad(ScriptModule module)
            {
                Module = module;
                // Throws InvalidCastException if the client is not a Group, which stops the load
                // before the start hook runs.
                Client = (Krug.GraphicEngine.Group)module.Client;

                // Looked up by name on the client; the cast must succeed for the load to reach the
                // start hook.
                _primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance( "_primitive" );
                // Runs after both lookups, so user start code could rely on Client and _primitive
                // being set.
                _StartUserCode();
            }


        /// <summary>
        /// This teardown dereferences no field set by load, so calling it before load or calling it
        /// twice does not throw here.
        /// </summary>
        public void _Stop()
            {
                _StopUserCode();
                // Dropped after the stop hook, so that hook still sees the source.
                _primitive = null;
            }



        /// <summary>
        /// Start hook; exceptions are logged as warnings and swallowed.
        /// </summary>
        void _StartUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
        /// <summary>
        /// Stop hook; exceptions are logged as warnings, and _Stop then clears _primitive.
        /// </summary>
        void _StopUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
    }
}
namespace Krug1f4206ad166a49c6b3de1efaaceb795d
{

    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting.ScriptingEngine;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Devices;
    using Krug.Tools.Scripting.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Devices.Network;
    using Krug.Tools.Scripting.GraphicEngine;
    using Krug.Tools.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.AutoStart;
    using Krug.Tools.Scripting.StateMachines;
    using Krug.Tools.Scripting.StateMachines.FiniteStateMachine;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.GraphicEngine.Events;
    using Krug.GraphicEngine;
    using Krug.Tools.Serialization;
    using Krug.Tools.Memory;
    using Krug.Tools.Scripting.Arguments.Backend;
    /// <summary>
    /// Byte-bound loader with the same structure as the first one. It binds a different argument
    /// Guid and passes a different fixed Guid to FunctionExpression.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        private  Krug.GraphicEngine.Group Client;
        private  ScriptModule Module;
        private  Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        private  Krug.GraphicEngine.Group _primitive;
        private  Krug.GraphicEngine.Transformation Transformation_Visibility;
        /// <summary>
        /// Binding fetched on load. The Value property and the handler both work with it whether or
        /// not it is null.
        /// </summary>
        private  Krug.Tools.Binding.BoundValue _Value;
        /// <summary>
        /// Byte accessor. It reads a fresh Byte AttributeValue's default when unbound, and its
        /// setter ignores writes when unbound.
        /// </summary>
        public Byte Value
            {
                get
                {
                    if (_Value == null) 
                        return new AttributeValue(AttributeValue.TypeCode.Byte).AsByte;
                    else
                        return _Value.GetValue().AsByte;
                }
                set
                {
                    if (_Value != null) 
                        _Value.SetValue(new AttributeValue(value));
                }
            }
        public void _KrugScriptLoad(ScriptModule module)
            {
                Module = module;
                Client = (Krug.GraphicEngine.Group)module.Client;
                // Requires an ArgumentEngineWithBoundValues; any other engine type throws
                // InvalidCastException here.
                _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new Guid( "e0fb04e2-4674-4161-b9b6-9af4381f6b39" ));
                // The proxy must exist before the subscription two lines down and must survive
                // until the unsubscribe in _Stop.
                _OnOnTransformationVisibility_Proxy = new global::Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationVisibility));
                _primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance( "_primitive" );
                Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance( "Transformation_Visibility" );
                // Subscription made only after _Value and the proxy are set, so the first event
                // has everything the handler reads.
                Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
                _StartUserCode();
            }

        /// <summary>
        /// Needs a completed load. The stop hook runs first, then the unsubscribe, then the
        /// references are cleared.
        /// </summary>
        public void _Stop()
            {
                _StopUserCode();
                // Removes the handler by passing the same proxy's OnEvent that was added on load.
                this.Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
                // Must stay after the unsubscribe line, which still reads this field.
                _OnOnTransformationVisibility_Proxy = null;
                _primitive = null;
                this.Transformation_Visibility = null;
            }
        void OnOnTransformationVisibility(Object sender, System.EventArgs e)
            {
                try
                {
                    // Fresh table per event: boxed Int32 inputs 0, 1 and 2, each paired with the
                    // same Int32 output.
                    Krug.GraphicEngine.Algorithms.InOutValuePairCollection algorithmTransformVisibilityInOutValue = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                    AttributeValue inValue0 = new AttributeValue(AttributeValue.TypeCode.Object);
                    inValue0.AsObject = 0;
                    AttributeValue outValue0 = new AttributeValue(AttributeValue.TypeCode.Int32);
                    outValue0.AsInt32 = 0;
                    algorithmTransformVisibilityInOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inValue0, outValue0));
                    AttributeValue inValue1 = new AttributeValue(AttributeValue.TypeCode.Object);
                    inValue1.AsObject = 1;
                    AttributeValue outValue1 = new AttributeValue(AttributeValue.TypeCode.Int32);
                    outValue1.AsInt32 = 1;
                    algorithmTransformVisibilityInOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inValue1, outValue1));
                    AttributeValue inValue2 = new AttributeValue(AttributeValue.TypeCode.Object);
                    inValue2.AsObject = 2;
                    AttributeValue outValue2 = new AttributeValue(AttributeValue.TypeCode.Int32);
                    outValue2.AsInt32 = 2;
                    // Last of the three identity pairs; for example, a bound byte of 1 corresponds
                    // to the pair whose output is 1.
                    algorithmTransformVisibilityInOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inValue2, outValue2));
                    // The current Visibility goes in, and the result replaces it only if no
                    // exception is thrown first.
                    Krug.GraphicEngine.VisibilityX newValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, algorithmTransformVisibilityInOutValue, Client,  new Guid( "45c8c528-72e5-4b31-bfec-80b5b495659b" ) );
                    Client.Visibility = newValue;
                }
                catch (System.Exception eUser)
                {
                    // Warning trace with id 0; the exception is not rethrown.
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, eUser);
                }
            }
        /// <summary>
        /// Start hook after the subscription; failures are logged and swallowed.
        /// </summary>
        void _StartUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
        /// <summary>
        /// Stop hook before the unsubscribe; failures are logged and do not block it.
        /// </summary>
        void _StopUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
    }
}
namespace Krug18b28cb438c349ec9ba61f5845b258b2
{

    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting.ScriptingEngine;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Devices;
    using Krug.Tools.Scripting.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Devices.Network;
    using Krug.Tools.Scripting.GraphicEngine;
    using Krug.Tools.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.AutoStart;
    using Krug.Tools.Scripting.StateMachines;
    using Krug.Tools.Scripting.StateMachines.FiniteStateMachine;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.GraphicEngine.Events;
    using Krug.GraphicEngine;
    using Krug.Tools.Serialization;
    using Krug.Tools.Memory;
    using Krug.Tools.Scripting.Arguments.Backend;
    /// <summary>
    /// Minimal loader whose client is a StrightLine primitive rather than a Group. It has no bound
    /// argument and no event subscription.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        /// <summary>
        /// Module client, cast to StrightLine on load.
        /// </summary>
        private  Krug.GraphicEngine.Primitives.StrightLine Client;
        private  ScriptModule Module;
        private  Krug.GraphicEngine.Primitives.StrightLine _primitive;
        public void _KrugScriptLoad(ScriptModule module)
            {
                Module = module;
                // Throws InvalidCastException if the host's client is not a StrightLine.
                Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;

                // The "_primitive" source must also be a StrightLine, or the cast throws and the
                // start hook never runs.
                _primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance( "_primitive" );
                _StartUserCode();
            }


        /// <summary>
        /// Touches no field that load must have set, so this teardown does not throw even without a
        /// prior load.
        /// </summary>
        public void _Stop()
            {
                _StopUserCode();
                _primitive = null;
            }



        /// <summary>
        /// Start hook; exceptions are logged at Warning level.
        /// </summary>
        void _StartUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
        /// <summary>
        /// Stop hook, run before _primitive is cleared; exceptions are logged at Warning level.
        /// </summary>
        void _StopUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
    }
}
namespace Krugdfb6196fea5045cbbe4f4fca60e3660b
{

    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting.ScriptingEngine;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Devices;
    using Krug.Tools.Scripting.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Devices.Network;
    using Krug.Tools.Scripting.GraphicEngine;
    using Krug.Tools.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.AutoStart;
    using Krug.Tools.Scripting.StateMachines;
    using Krug.Tools.Scripting.StateMachines.FiniteStateMachine;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.GraphicEngine.Events;
    using Krug.GraphicEngine;
    using Krug.Tools.Serialization;
    using Krug.Tools.Memory;
    using Krug.Tools.Scripting.Arguments.Backend;
    /// <summary>
    /// Boolean-bound loader. It has the same load and stop sequence as the Byte loaders, but its
    /// table has two pairs keyed by true and false.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        private  Krug.GraphicEngine.Group Client;
        private  ScriptModule Module;
        private  Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        private  Krug.GraphicEngine.Group _primitive;
        private  Krug.GraphicEngine.Transformation Transformation_Visibility;
        /// <summary>
        /// Binding fetched by Guid on load; it may be null, and the Value property covers that
        /// case.
        /// </summary>
        private  Krug.Tools.Binding.BoundValue _Value;
        /// <summary>
        /// Boolean view of the bound argument.
        /// </summary>
        public Boolean Value
            {
                get
                {
                    // Unbound reads return what a fresh Boolean AttributeValue reports; bound
                    // reads return the current value as a bool.
                    if (_Value == null) 
                        return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                    else
                        return _Value.GetValue().AsBoolean;
                }
                set
                {
                    // Writes reach the binding only when one exists; otherwise they are silently
                    // dropped.
                    if (_Value != null) 
                        _Value.SetValue(new AttributeValue(value));
                }
            }
        public void _KrugScriptLoad(ScriptModule module)
            {
                Module = module;
                Client = (Krug.GraphicEngine.Group)module.Client;
                // The explicit cast fails unless the argument engine is an
                // ArgumentEngineWithBoundValues.
                _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new Guid( "a6077b44-6d00-40a6-bb7f-99e9ac7d5705" ));
                _OnOnTransformationVisibility_Proxy = new global::Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationVisibility));
                _primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance( "_primitive" );
                Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance( "Transformation_Visibility" );
                // Subscribes after _Value and the proxy are set, so the handler's inputs are ready
                // before any event fires.
                Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
                _StartUserCode();
            }

        /// <summary>
        /// Requires a prior load. Calling it again afterwards throws, because
        /// Transformation_Visibility is nulled on the first call.
        /// </summary>
        public void _Stop()
            {
                _StopUserCode();
                // Removes the handler by passing the same proxy's OnEvent that was added on load.
                this.Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
                _OnOnTransformationVisibility_Proxy = null;
                _primitive = null;
                this.Transformation_Visibility = null;
            }
        /// <summary>
        /// Rebuilds a two-pair table on each event, then recomputes and stores the group's
        /// Visibility.
        /// </summary>
        void OnOnTransformationVisibility(Object sender, System.EventArgs e)
            {
                try
                {
                    // New table per event; inputs here are boxed bools, not ints.
                    Krug.GraphicEngine.Algorithms.InOutValuePairCollection algorithmTransformVisibilityInOutValue = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                    AttributeValue inValueTrue = new AttributeValue(AttributeValue.TypeCode.Object);
                    inValueTrue.AsObject = true;
                    AttributeValue outValueTrue = new AttributeValue(AttributeValue.TypeCode.Int32);
                    outValueTrue.AsInt32 = 0;
                    // Pairs input true with output 0.
                    algorithmTransformVisibilityInOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inValueTrue, outValueTrue));
                    AttributeValue inValueFalse = new AttributeValue(AttributeValue.TypeCode.Object);
                    inValueFalse.AsObject = false;
                    AttributeValue outValueFalse = new AttributeValue(AttributeValue.TypeCode.Int32);
                    outValueFalse.AsInt32 = 1;
                    // Pairs input false with output 1. The outputs therefore run opposite to the
                    // usual false = 0, true = 1 conversion; for example, a bound false lines up
                    // with the pair whose output is 1.
                    algorithmTransformVisibilityInOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inValueFalse, outValueFalse));
                    // Passes the BoundValue object itself, not its Boolean reading, together with
                    // the table and a fixed Guid.
                    Krug.GraphicEngine.VisibilityX newValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, algorithmTransformVisibilityInOutValue, Client,  new Guid( "2f96f746-6dc7-46f3-8fc8-732bda23629b" ) );
                    // Stored only if FunctionExpression returns without throwing.
                    Client.Visibility = newValue;
                }
                catch (System.Exception eUser)
                {
                    // Exceptions are logged as Warning traces with id 0 and swallowed.
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, eUser);
                }
            }
        /// <summary>
        /// Start hook, run once the subscription is in place.
        /// </summary>
        void _StartUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
        /// <summary>
        /// Stop hook, run before the unsubscribe; its exceptions are logged.
        /// </summary>
        void _StopUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
    }
}
namespace Krugb63775a3b1ed41189418d7b464f3c413
{

    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting.ScriptingEngine;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Devices;
    using Krug.Tools.Scripting.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Devices.Network;
    using Krug.Tools.Scripting.GraphicEngine;
    using Krug.Tools.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.AutoStart;
    using Krug.Tools.Scripting.StateMachines;
    using Krug.Tools.Scripting.StateMachines.FiniteStateMachine;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.GraphicEngine.Events;
    using Krug.GraphicEngine;
    using Krug.Tools.Serialization;
    using Krug.Tools.Memory;
    using Krug.Tools.Scripting.Arguments.Backend;
    /// <summary>
    /// Second Boolean-bound loader. It has the same two-pair table as the one above, with its own
    /// argument Guid and FunctionExpression Guid.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        private  Krug.GraphicEngine.Group Client;
        private  ScriptModule Module;
        private  Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        private  Krug.GraphicEngine.Group _primitive;
        private  Krug.GraphicEngine.Transformation Transformation_Visibility;
        /// <summary>
        /// Binding for this loader's argument; null is treated as unbound by the Value property.
        /// </summary>
        private  Krug.Tools.Binding.BoundValue _Value;
        /// <summary>
        /// Boolean accessor with the same unbound default read and ignored unbound write as the
        /// other Boolean loaders.
        /// </summary>
        public Boolean Value
            {
                get
                {
                    if (_Value == null) 
                        return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                    else
                        return _Value.GetValue().AsBoolean;
                }
                set
                {
                    if (_Value != null) 
                        _Value.SetValue(new AttributeValue(value));
                }
            }
        public void _KrugScriptLoad(ScriptModule module)
            {
                Module = module;
                Client = (Krug.GraphicEngine.Group)module.Client;
                // Fails with InvalidCastException unless the engine supports bound values.
                _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new Guid( "d3647b00-b4f5-4c3c-889c-5d88fe9197c9" ));
                _OnOnTransformationVisibility_Proxy = new global::Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationVisibility));
                _primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance( "_primitive" );
                Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance( "Transformation_Visibility" );
                // Event subscription made last before the start hook, after every field the
                // handler reads is set.
                Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
                _StartUserCode();
            }

        /// <summary>
        /// Same order as the other event-driven loaders: stop hook, unsubscribe, then null the
        /// fields.
        /// </summary>
        public void _Stop()
            {
                _StopUserCode();
                this.Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
                // Cleared after the unsubscribe above, which still needs it.
                _OnOnTransformationVisibility_Proxy = null;
                _primitive = null;
                this.Transformation_Visibility = null;
            }
        void OnOnTransformationVisibility(Object sender, System.EventArgs e)
            {
                try
                {
                    // Each event builds its own table: true paired with 0, false paired with 1.
                    Krug.GraphicEngine.Algorithms.InOutValuePairCollection algorithmTransformVisibilityInOutValue = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                    AttributeValue inValueTrue = new AttributeValue(AttributeValue.TypeCode.Object);
                    inValueTrue.AsObject = true;
                    AttributeValue outValueTrue = new AttributeValue(AttributeValue.TypeCode.Int32);
                    outValueTrue.AsInt32 = 0;
                    algorithmTransformVisibilityInOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inValueTrue, outValueTrue));
                    AttributeValue inValueFalse = new AttributeValue(AttributeValue.TypeCode.Object);
                    inValueFalse.AsObject = false;
                    AttributeValue outValueFalse = new AttributeValue(AttributeValue.TypeCode.Int32);
                    outValueFalse.AsInt32 = 1;
                    // With both pairs added, the table covers both bool values, so a bound
                    // argument of either value has a matching pair.
                    algorithmTransformVisibilityInOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inValueFalse, outValueFalse));
                    // Inputs are the current Visibility, the raw binding, the table, the client
                    // and a fixed Guid.
                    Krug.GraphicEngine.VisibilityX newValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, algorithmTransformVisibilityInOutValue, Client,  new Guid( "794a2fd8-e620-4a25-ae62-eb96755621d3" ) );
                    Client.Visibility = newValue;
                }
                catch (System.Exception eUser)
                {
                    // Warning-level trace; the event source never sees the exception.
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, eUser);
                }
            }
        /// <summary>
        /// Start hook; its exceptions are logged instead of failing the load.
        /// </summary>
        void _StartUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
        /// <summary>
        /// Stop hook; its exceptions are logged so the unsubscribe still happens.
        /// </summary>
        void _StopUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
    }
}
namespace Krugf7f4fb0ca70b4f23a6bea6152ec77986
{

    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting.ScriptingEngine;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Devices;
    using Krug.Tools.Scripting.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Devices.Network;
    using Krug.Tools.Scripting.GraphicEngine;
    using Krug.Tools.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.AutoStart;
    using Krug.Tools.Scripting.StateMachines;
    using Krug.Tools.Scripting.StateMachines.FiniteStateMachine;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.GraphicEngine.Events;
    using Krug.GraphicEngine;
    using Krug.Tools.Serialization;
    using Krug.Tools.Memory;
    using Krug.Tools.Scripting.Arguments.Backend;
    /// <summary>
    /// StrightLine loader with the same structure as the earlier one: it casts the client and looks
    /// up "_primitive", with no argument or event.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        private  Krug.GraphicEngine.Primitives.StrightLine Client;
        private  ScriptModule Module;
        private  Krug.GraphicEngine.Primitives.StrightLine _primitive;
        public void _KrugScriptLoad(ScriptModule module)
            {
                Module = module;
                // The client must be a StrightLine, or this cast throws before anything else is
                // stored.
                Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;

                // Name-based lookup; a non-StrightLine result makes the cast throw.
                _primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance( "_primitive" );
                _StartUserCode();
            }


        /// <summary>
        /// No dereference of load-set fields, so this teardown does not throw before load or when
        /// repeated.
        /// </summary>
        public void _Stop()
            {
                _StopUserCode();
                _primitive = null;
            }



        /// <summary>
        /// Start hook; exceptions are logged as warnings.
        /// </summary>
        void _StartUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
        /// <summary>
        /// Stop hook; exceptions are logged as warnings.
        /// </summary>
        void _StopUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
    }
}
namespace Krug5f13c267befd48dba0f144e53cbefbee
{

    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting.ScriptingEngine;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Devices;
    using Krug.Tools.Scripting.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Devices.Network;
    using Krug.Tools.Scripting.GraphicEngine;
    using Krug.Tools.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.AutoStart;
    using Krug.Tools.Scripting.StateMachines;
    using Krug.Tools.Scripting.StateMachines.FiniteStateMachine;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.GraphicEngine.Events;
    using Krug.GraphicEngine;
    using Krug.Tools.Serialization;
    using Krug.Tools.Memory;
    using Krug.Tools.Scripting.Arguments.Backend;
    /// <summary>
    /// Third Boolean-bound loader, identical in flow to the other two, with its own argument Guid
    /// and FunctionExpression Guid.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        private  Krug.GraphicEngine.Group Client;
        private  ScriptModule Module;
        private  Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
        private  Krug.GraphicEngine.Group _primitive;
        private  Krug.GraphicEngine.Transformation Transformation_Visibility;
        /// <summary>
        /// Bound argument for this loader; the Value property treats null as unbound.
        /// </summary>
        private  Krug.Tools.Binding.BoundValue _Value;
        /// <summary>
        /// Boolean accessor; unbound reads give a fresh AttributeValue's default, and unbound
        /// writes are ignored.
        /// </summary>
        public Boolean Value
            {
                get
                {
                    if (_Value == null) 
                        return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                    else
                        return _Value.GetValue().AsBoolean;
                }
                set
                {
                    if (_Value != null) 
                        _Value.SetValue(new AttributeValue(value));
                }
            }
        public void _KrugScriptLoad(ScriptModule module)
            {
                Module = module;
                Client = (Krug.GraphicEngine.Group)module.Client;
                // The Guid picks this loader's argument, and the cast requires an
                // ArgumentEngineWithBoundValues.
                _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new Guid( "2961faf4-95e7-4831-bb42-394fa14f9e32" ));
                _OnOnTransformationVisibility_Proxy = new global::Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new System.EventHandler(OnOnTransformationVisibility));
                _primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance( "_primitive" );
                Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance( "Transformation_Visibility" );
                // After this line every OnTransformation event reaches the handler through the
                // proxy until _Stop removes it.
                Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
                _StartUserCode();
            }

        /// <summary>
        /// Requires a completed load, because it reads Transformation_Visibility and the proxy.
        /// </summary>
        public void _Stop()
            {
                _StopUserCode();
                // Works only because the same proxy's OnEvent is passed as on load.
                this.Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
                _OnOnTransformationVisibility_Proxy = null;
                _primitive = null;
                this.Transformation_Visibility = null;
            }
        void OnOnTransformationVisibility(Object sender, System.EventArgs e)
            {
                try
                {
                    // Same two-pair table as the other Boolean loaders, rebuilt on each event.
                    Krug.GraphicEngine.Algorithms.InOutValuePairCollection algorithmTransformVisibilityInOutValue = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
                    AttributeValue inValueTrue = new AttributeValue(AttributeValue.TypeCode.Object);
                    inValueTrue.AsObject = true;
                    AttributeValue outValueTrue = new AttributeValue(AttributeValue.TypeCode.Int32);
                    outValueTrue.AsInt32 = 0;
                    algorithmTransformVisibilityInOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inValueTrue, outValueTrue));
                    AttributeValue inValueFalse = new AttributeValue(AttributeValue.TypeCode.Object);
                    inValueFalse.AsObject = false;
                    AttributeValue outValueFalse = new AttributeValue(AttributeValue.TypeCode.Int32);
                    outValueFalse.AsInt32 = 1;
                    // True maps to 0 and false to 1, so a bound true lines up with output 0.
                    algorithmTransformVisibilityInOutValue.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inValueFalse, outValueFalse));
                    // The returned VisibilityX replaces the client's Visibility on the next line.
                    Krug.GraphicEngine.VisibilityX newValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, algorithmTransformVisibilityInOutValue, Client,  new Guid( "8a078abf-1420-4e57-b7eb-3364fc6d5899" ) );
                    Client.Visibility = newValue;
                }
                catch (System.Exception eUser)
                {
                    // Logged at Warning level with id 0, then swallowed.
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, eUser);
                }
            }
        /// <summary>
        /// Start hook after the subscription; exceptions are logged.
        /// </summary>
        void _StartUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
        /// <summary>
        /// Stop hook before the unsubscribe; exceptions are logged.
        /// </summary>
        void _StopUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
    }
}
namespace Krug1ee7ed95eef3464ab8c50a9a6deaa9ae
{

    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting.ScriptingEngine;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Devices;
    using Krug.Tools.Scripting.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Devices.Network;
    using Krug.Tools.Scripting.GraphicEngine;
    using Krug.Tools.Devices.NetworkPlugins;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.AutoStart;
    using Krug.Tools.Scripting.StateMachines;
    using Krug.Tools.Scripting.StateMachines.FiniteStateMachine;
    using Krug.Tools.Scripting.EventsBasedScripting;
    using Krug.Tools.Scripting.GraphicEngine.Events;
    using Krug.GraphicEngine;
    using Krug.Tools.Serialization;
    using Krug.Tools.Memory;
    using Krug.Tools.Scripting.Arguments.Backend;
    /// <summary>
    /// Third StrightLine loader: it keeps the module, client and "_primitive" source, and has no
    /// bound argument or event.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        private  Krug.GraphicEngine.Primitives.StrightLine Client;
        private  ScriptModule Module;
        private  Krug.GraphicEngine.Primitives.StrightLine _primitive;
        public void _KrugScriptLoad(ScriptModule module)
            {
                Module = module;
                // Throws InvalidCastException unless the client is a StrightLine.
                Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;

                // Must resolve to a StrightLine, or the load throws before the start hook.
                _primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance( "_primitive" );
                _StartUserCode();
            }


        /// <summary>
        /// Safe to reach without a prior load in the sense that nothing here dereferences load-set
        /// fields.
        /// </summary>
        public void _Stop()
            {
                _StopUserCode();
                _primitive = null;
            }



        /// <summary>
        /// Start hook; exceptions are logged at Warning level.
        /// </summary>
        void _StartUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
        /// <summary>
        /// Stop hook, run before _primitive is cleared; exceptions are logged at Warning level.
        /// </summary>
        void _StopUserCode()
            {

                try
                {
                }
                catch (System.Exception e)
                {
                    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
                }
            }
    }
}
