/*
 * Registers one factory per script module key and defines loader classes whose lifecycle is
 * _KrugScriptLoad followed by _Stop. The static constructor fills ModuleFactories once. Each entry
 * maps a namespace-style key to a lambda that builds that namespace's _KrugScriptLoader. Each
 * loader's _KrugScriptLoad stores the ScriptModule, casts its Client to a concrete graphic type,
 * resolves named event sources from that client and then runs an empty start hook. _Stop runs an
 * empty stop hook and drops references. The Polygon loaders also bind a Boolean script argument
 * and, on each fill-brush transformation event, recompute the polygon's FillBrush from it using a
 * two-entry true/false table.
 */
namespace Engine0e95474f33b24e89bb7b615c1899b3fd
{
public static class ScriptAssembly
{
    /// <summary>
    /// Each value is a zero-argument factory, so every invocation builds a new loader object rather
    /// than handing out a shared one. Readonly fixes only the dictionary reference; entries can
    /// still be added or replaced. Reading an absent key through the indexer throws
    /// KeyNotFoundException, while TryGetValue returns false.
    /// </summary>
    public static readonly System.Collections.Generic.Dictionary<string, Krug.Tools.CreateAction<object>> ModuleFactories = new System.Collections.Generic.Dictionary<string,Krug.Tools.CreateAction<object>>();
    
    /// <summary>
    /// The static constructor runs once, before the first access to ModuleFactories, so the table
    /// is complete when any caller first reads it. Entries are set through the indexer, so a
    /// repeated key would overwrite the earlier factory instead of throwing as Add would.
    /// </summary>
    static ScriptAssembly()
    {
        // Each lambda captures nothing and constructs the loader type of the namespace named by
        // its key. The result is typed object, so a caller needs a cast to IStandartScript or to
        // the loader type before using it as a script.
        ModuleFactories["Krug6f175cd3e2024381a23e6d6743ed547f"] = () => new Krug6f175cd3e2024381a23e6d6743ed547f._KrugScriptLoader();        
        ModuleFactories["Krugbc6ccd227a7b48fa9a35048aa555a481"] = () => new Krugbc6ccd227a7b48fa9a35048aa555a481._KrugScriptLoader();        
        ModuleFactories["Krug2478d3a4172c4e8e81cfec8db953a6b7"] = () => new Krug2478d3a4172c4e8e81cfec8db953a6b7._KrugScriptLoader();        
        ModuleFactories["Krug6f8cb879dc2f4c47baa4e884007ebee0"] = () => new Krug6f8cb879dc2f4c47baa4e884007ebee0._KrugScriptLoader();        
        ModuleFactories["Krugd5833bd77b6244c88b4d6deae20d3899"] = () => new Krugd5833bd77b6244c88b4d6deae20d3899._KrugScriptLoader();        
        ModuleFactories["Krug70762d626fd3464599a998e4ac1089e9"] = () => new Krug70762d626fd3464599a998e4ac1089e9._KrugScriptLoader();        
        ModuleFactories["Krug42ad21d854b549ae8347756879495162"] = () => new Krug42ad21d854b549ae8347756879495162._KrugScriptLoader();        
        ModuleFactories["Krug37a1c4c5a3d44112a4c08a6d39174704"] = () => new Krug37a1c4c5a3d44112a4c08a6d39174704._KrugScriptLoader();        
        ModuleFactories["Krug1ea3172c58b040ae9067fe4181cf6304"] = () => new Krug1ea3172c58b040ae9067fe4181cf6304._KrugScriptLoader();        
        ModuleFactories["Krug6a47e83c7df34b298d6d8137f460db0d"] = () => new Krug6a47e83c7df34b298d6d8137f460db0d._KrugScriptLoader();        
        ModuleFactories["Krug5c2bbcfc5f6e493f835f54f7664b024f"] = () => new Krug5c2bbcfc5f6e493f835f54f7664b024f._KrugScriptLoader();        
        ModuleFactories["Krug9bcf5a32dcde41eebd23fe28a6427f13"] = () => new Krug9bcf5a32dcde41eebd23fe28a6427f13._KrugScriptLoader();        
        ModuleFactories["Krug907959b3276f4b56b7dc1298ec557459"] = () => new Krug907959b3276f4b56b7dc1298ec557459._KrugScriptLoader();        
        ModuleFactories["Krugab1b99d9c75a40f58ba1fcf9feb0f84b"] = () => new Krugab1b99d9c75a40f58ba1fcf9feb0f84b._KrugScriptLoader();        
        ModuleFactories["Krug28d50be1634942f6ad3efa46fc55c08b"] = () => new Krug28d50be1634942f6ad3efa46fc55c08b._KrugScriptLoader();        
    }
}
}
namespace Krug6f175cd3e2024381a23e6d6743ed547f
{
    /// <summary>
    /// Defines the script module entry point.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        #region Fields
        /// <summary>
        /// Typed view of module.Client, assigned once during load; for this loader the client must
        /// be a StrightLine.
        /// </summary>
        private Krug.GraphicEngine.Primitives.StrightLine Client;
        #endregion
        /// <summary>
        /// Module handed to _KrugScriptLoad; its Client supplies both the Client field and every
        /// named event source lookup.
        /// </summary>
        private Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// Event source registered under the name "_primitive"; it is released again in _Stop.
        /// </summary>
        private Krug.GraphicEngine.Primitives.StrightLine _primitive;
        #region Initialization
        /// <summary>
        /// Initializes the script execution container.
        /// </summary>
        /// <param name="module">The script module instance.</param>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            // This must be stored first because the lookups below read Module.Client, which is the
            // same object as module.Client.
            Module = module;

            // Direct cast: a non-StrightLine client throws InvalidCastException here, before the
            // start hook runs, and this method does not catch it. A null client passes the cast
            // and leaves Client null.
            Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;

            // The name lookup result is cast as well; a null result stays null, while an object of
            // another type throws.
            _primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");

            // The start hook runs last, after every field it could read has been assigned.
            _StartUserCode();
        }
        #endregion

        #region Script stop routine public for AppDomain unload operation
        /// <summary>
        /// Stops the script.
        /// </summary>
        public void _Stop()
        {
            // The stop hook runs before any field is cleared, so stop code could still use the
            // resolved objects.
            _StopUserCode();

            // Only the resolved event source is released; Client and Module keep their references
            // after stop.
            _primitive = null;
        }
        #endregion

        #region User defined script main function
        /// <summary>
        /// The start hook is empty. Its try/catch would keep any exception from escaping into
        /// _KrugScriptLoad.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
                
            }
            catch (System.Exception ex)
            {
                // Exceptions are traced as a Warning with event id 0 and then swallowed, so the
                // load completes normally.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// The stop hook is empty and wrapped the same way, so _Stop always reaches the cleanup
        /// that follows it.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
                
            }
            catch (System.Exception ex)
            {
                // Logged and swallowed, so _primitive is still cleared even if stop code throws.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion
    }
}
namespace Krugbc6ccd227a7b48fa9a35048aa555a481
{
    /// <summary>
    /// Defines the script module entry point.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        #region Fields
        /// <summary>
        /// Holds the same module client as Module.Client, cast to StrightLine at load time.
        /// </summary>
        private Krug.GraphicEngine.Primitives.StrightLine Client;
        #endregion
        /// <summary>
        /// Kept so the event source lookup can reach Module.Client after the assignment.
        /// </summary>
        private Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// Resolved by name from the client during load and set to null in _Stop.
        /// </summary>
        private Krug.GraphicEngine.Primitives.StrightLine _primitive;
        #region Initialization
        /// <summary>
        /// Initializes the script execution container.
        /// </summary>
        /// <param name="module">The script module instance.</param>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            // Assigned before any lookup, because the lookups go through this field.
            Module = module;

            // The cast throws InvalidCastException for a non-StrightLine client, and that
            // exception leaves this method uncaught.
            Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;

            // GetEventSourceInstance is keyed by the literal name; the cast requires a StrightLine
            // or null.
            _primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");

            // User start code runs only after all references are in place.
            _StartUserCode();
        }
        #endregion

        #region Script stop routine public for AppDomain unload operation
        /// <summary>
        /// Stops the script.
        /// </summary>
        public void _Stop()
        {
            // User stop code runs first, while references are still valid.
            _StopUserCode();

            // After this, only Client and Module still hold objects.
            _primitive = null;
        }
        #endregion

        #region User defined script main function
        /// <summary>
        /// The start hook has no statements; the surrounding handler only matters once code is
        /// added to it.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
                
            }
            catch (System.Exception ex)
            {
                // A Warning trace with id 0 replaces propagation, so a failing start hook does not
                // fail the load.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// The stop hook is empty and follows the same log-and-continue pattern as the start hook.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
                
            }
            catch (System.Exception ex)
            {
                // Swallowing here guarantees that _Stop continues to its cleanup.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion
    }
}
namespace Krug2478d3a4172c4e8e81cfec8db953a6b7
{
    /// <summary>
    /// Defines the script module entry point.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        #region Fields
        /// <summary>
        /// For this loader the module client is a Group, not a primitive shape.
        /// </summary>
        private Krug.GraphicEngine.Group Client;
        #endregion
        /// <summary>
        /// The ScriptModule given at load; later lookups go through its Client.
        /// </summary>
        private Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// The "_primitive" event source, cast to Group like the client itself.
        /// </summary>
        private Krug.GraphicEngine.Group _primitive;
        #region Initialization
        /// <summary>
        /// Initializes the script execution container.
        /// </summary>
        /// <param name="module">The script module instance.</param>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            // Must precede the lookup that dereferences Module.
            Module = module;

            // Throws InvalidCastException when the module client is not a Group; a null client
            // passes as null.
            Client = (Krug.GraphicEngine.Group)module.Client;

            // The named lookup is also expected to yield a Group; any other type makes the cast
            // throw.
            _primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");

            // The start hook runs only after both casts have succeeded.
            _StartUserCode();
        }
        #endregion

        #region Script stop routine public for AppDomain unload operation
        /// <summary>
        /// Stops the script.
        /// </summary>
        public void _Stop()
        {
            // The stop hook runs while _primitive is still set.
            _StopUserCode();

            // Releases the event source; nothing is unsubscribed here because this loader attaches
            // no handlers.
            _primitive = null;
        }
        #endregion

        #region User defined script main function
        /// <summary>
        /// The start hook is empty; exceptions from it would be logged rather than rethrown.
        /// </summary>
        private void _StartUserCode()
        {
            // Keeps user code failures contained within the start hook.
            try
            {
                
            }
            catch (System.Exception ex)
            {
                // Traced at Warning level with id 0, then ignored.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// The stop hook has the same empty body and guard as the start hook.
        /// </summary>
        private void _StopUserCode()
        {
            // The guard ensures _Stop still clears _primitive.
            try
            {
                
            }
            catch (System.Exception ex)
            {
                // Logged and swallowed so shutdown proceeds.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion
    }
}
namespace Krug6f8cb879dc2f4c47baa4e884007ebee0
{
    /// <summary>
    /// Defines the script module entry point.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        #region Fields
        /// <summary>
        /// The module client cast to Polygon; its FillBrush is read and replaced by the
        /// transformation handler.
        /// </summary>
        private Krug.GraphicEngine.Primitives.Polygon Client;
        #endregion
        /// <summary>
        /// Gets or sets the script argument: Boolean Value "Value".
        /// </summary>
        public System.Boolean Value
        {
            // Reads go through the binding on every call rather than caching the value.
            get
            {
                // When no binding is held, returns whatever a freshly constructed Boolean
                // AttributeValue reports as its default. Otherwise it returns the bound value
                // converted with AsBoolean.
                return _Value == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean;
            }
            // Writes reach the binding only when one exists.
            set
            {
                // When _Value is null, for example before _KrugScriptLoad or if GetBoundValue
                // returned null, the assignment is silently dropped.
                if (_Value != null)
                {
                    // Wraps the bool in a new AttributeValue before handing it to the binding.
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        /// <summary>
        /// Module passed to _KrugScriptLoad; it supplies the argument engine and the client used
        /// for event source lookups.
        /// </summary>
        private Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// Kept in a field so _Stop can detach the exact OnEvent delegate that was attached.
        /// Delegate removal matches on target object and method, so a new proxy would detach
        /// nothing.
        /// </summary>
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationFillBrush_Proxy;
        /// <summary>
        /// The "_primitive" event source, cast to Polygon.
        /// </summary>
        private Krug.GraphicEngine.Primitives.Polygon _primitive;
        /// <summary>
        /// Event source named "Transformation_FillBrush"; its OnTransformation event triggers
        /// recomputing the brush.
        /// </summary>
        private Krug.GraphicEngine.Transformation Transformation_FillBrush;
        /// <summary>
        /// Binding for the Boolean argument identified by a fixed GUID. The Value property
        /// tolerates null here, and the handler passes it on unchanged.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value;
        #region Initialization
        /// <summary>
        /// Initializes the script execution container.
        /// </summary>
        /// <param name="module">The script module instance.</param>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            // Stored first because the argument engine and client lookups below go through Module.
            Module = module;

            // A client that is not a Polygon throws InvalidCastException, which leaves the method
            // before any subscription is made.
            Client = (Krug.GraphicEngine.Primitives.Polygon)module.Client;

            // The argument engine is cast to ArgumentEngineWithBoundValues; another engine type
            // throws and aborts the load before the event is attached.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("7ddb767d-fb69-4cdf-8b2f-58142ce49b3f"));

            // The proxy must exist before the subscription, since its OnEvent method is what gets
            // attached.
            _OnOnTransformationFillBrush_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationFillBrush);
            _primitive = (Krug.GraphicEngine.Primitives.Polygon)Module.Client.GetEventSourceInstance("_primitive");
            // A null result here makes the subscription on the next statement throw
            // NullReferenceException, so loading requires this event source.
            Transformation_FillBrush = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_FillBrush");

            // Subscribed before the start hook, so a transformation raised during or after startup
            // already recomputes the brush.
            Transformation_FillBrush.OnTransformation += _OnOnTransformationFillBrush_Proxy.OnEvent; 

            // The start hook runs after binding and subscription are complete.
            _StartUserCode();
        }
        #endregion

        #region Script stop routine public for AppDomain unload operation
        /// <summary>
        /// Stops the script.
        /// </summary>
        public void _Stop()
        {
            // The stop hook runs while the handler is still attached.
            _StopUserCode();

            // Requires a completed load, because both Transformation_FillBrush and the stored
            // proxy are dereferenced here.
            Transformation_FillBrush.OnTransformation -= _OnOnTransformationFillBrush_Proxy.OnEvent; 

            // References are dropped only after detaching. A later _Stop would find
            // Transformation_FillBrush null, so stop is one call per load.
            _OnOnTransformationFillBrush_Proxy = null;
            _primitive = null;
            Transformation_FillBrush = null;
        }
        #endregion

        #region Event handler script functions
        /// <summary>
        /// Reached through the EventProxy whenever OnTransformation fires; sender and e are not
        /// read. Each call rebuilds the lookup table, asks the brush algorithm for a new brush and
        /// assigns it.
        /// </summary>
        private void OnOnTransformationFillBrush(object sender, System.EventArgs e)
        {
            try
            {
                // A new table on each event, so pairs never accumulate across calls.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection ioPairs = 
                    new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();

                // First pair: input true, stored as an Object-typed AttributeValue holding a boxed
                // bool.
                Krug.Tools.AttributeValue inX_true = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                inX_true.AsObject = true;      
                // Output for the true entry is the Int32 0.
                Krug.Tools.AttributeValue outY_0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                outY_0.AsInt32 = 0;

                ioPairs.Add(
                    new Krug.GraphicEngine.Algorithms.InOutValuePair(inX_true, outY_0));


                // Second pair: input false with output 1, so each Boolean state of the argument
                // has exactly one entry.
                Krug.Tools.AttributeValue inX_false = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                inX_false.AsObject = false;      
                Krug.Tools.AttributeValue outY_1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                outY_1.AsInt32 = 1;

                ioPairs.Add(
                    new Krug.GraphicEngine.Algorithms.InOutValuePair(inX_false, outY_1));

                // Receives the current FillBrush, the binding object itself rather than the Value
                // property, the table, the polygon and a fixed GUID. Its returned BrushX becomes
                // the new fill brush.
                Krug.Tools.Colors.BrushX res = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBrushX.FunctionExpressionDiscret(
                    Client.FillBrush, 
                    _Value, 
                    ioPairs, 
                    Client, 
                    new System.Guid("ccdd252e-8fa7-4b4d-8060-72506c22ecf7"));

                // This assignment is the last step in the try block, so if building the table or
                // the algorithm throws, FillBrush keeps its previous brush.
                Client.FillBrush = res;
            }
            catch (System.Exception ex)
            {
                // Failures are traced as warnings and swallowed, so no exception propagates back
                // to whatever raised OnTransformation.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion

        #region User defined script main function
        /// <summary>
        /// The start hook is empty; the event subscription already made in _KrugScriptLoad does the
        /// work for this loader.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
                
            }
            catch (System.Exception ex)
            {
                // Start failures become Warning traces with id 0.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// The stop hook is empty; unsubscribing happens in _Stop after it returns.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
                
            }
            catch (System.Exception ex)
            {
                // Swallowed, so _Stop still reaches the unsubscribe step.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion
    }
}
namespace Krugd5833bd77b6244c88b4d6deae20d3899
{
    /// <summary>
    /// Defines the script module entry point.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        #region Fields
        /// <summary>
        /// Polygon client whose FillBrush this loader rewrites on each fill-brush transformation.
        /// </summary>
        private Krug.GraphicEngine.Primitives.Polygon Client;
        #endregion
        /// <summary>
        /// Gets or sets the script argument: Boolean Value "Value".
        /// </summary>
        public System.Boolean Value
        {
            get
            {
                // An unbound argument yields the default of a new Boolean AttributeValue instead
                // of throwing.
                return _Value == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean;
            }
            set
            {
                // Assignments before load, or without a binding, have no effect.
                if (_Value != null)
                {
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        private Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// The same proxy instance must serve both += and -=, which is why it lives in a field.
        /// </summary>
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationFillBrush_Proxy;
        private Krug.GraphicEngine.Primitives.Polygon _primitive;
        private Krug.GraphicEngine.Transformation Transformation_FillBrush;
        /// <summary>
        /// May be null if the argument engine returns none for the GUID; only the handler and the
        /// Value property read it.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value;
        #region Initialization
        /// <summary>
        /// Initializes the script execution container.
        /// </summary>
        /// <param name="module">The script module instance.</param>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;

            Client = (Krug.GraphicEngine.Primitives.Polygon)module.Client;

            // The binding is fetched once at load and reused by every later event.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("7ddb767d-fb69-4cdf-8b2f-58142ce49b3f"));

            // This wraps the private handler so the event source can invoke it through OnEvent.
            _OnOnTransformationFillBrush_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationFillBrush);
            _primitive = (Krug.GraphicEngine.Primitives.Polygon)Module.Client.GetEventSourceInstance("_primitive");
            // The transformation source is looked up by name and must be non-null for the
            // subscription to succeed.
            Transformation_FillBrush = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_FillBrush");

            // Attaching happens before the start hook, matching the order in which _Stop later
            // undoes it.
            Transformation_FillBrush.OnTransformation += _OnOnTransformationFillBrush_Proxy.OnEvent; 

            // Called last, once the handler is live.
            _StartUserCode();
        }
        #endregion

        #region Script stop routine public for AppDomain unload operation
        /// <summary>
        /// Stops the script.
        /// </summary>
        public void _Stop()
        {
            // Reverse order of load: user stop code, then detach, then clear.
            _StopUserCode();

            // The stored proxy's OnEvent matches the delegate attached at load, so this actually
            // removes it.
            Transformation_FillBrush.OnTransformation -= _OnOnTransformationFillBrush_Proxy.OnEvent; 

            // Cleared only after the delegate has been removed.
            _OnOnTransformationFillBrush_Proxy = null;
            _primitive = null;
            Transformation_FillBrush = null;
        }
        #endregion

        #region Event handler script functions
        /// <summary>
        /// Each OnTransformation event recomputes FillBrush from the current binding.
        /// </summary>
        private void OnOnTransformationFillBrush(object sender, System.EventArgs e)
        {
            try
            {
                // The table is built per call rather than stored in a field.
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection ioPairs = 
                    new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();

                Krug.Tools.AttributeValue inX_true = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                // Example: with the argument bound to true, this pair associates that input with
                // output 0.
                inX_true.AsObject = true;      
                Krug.Tools.AttributeValue outY_0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                outY_0.AsInt32 = 0;

                ioPairs.Add(
                    new Krug.GraphicEngine.Algorithms.InOutValuePair(inX_true, outY_0));


                Krug.Tools.AttributeValue inX_false = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                // Example: with the argument false, this pair associates that input with output 1.
                inX_false.AsObject = false;      
                Krug.Tools.AttributeValue outY_1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                outY_1.AsInt32 = 1;

                ioPairs.Add(
                    new Krug.GraphicEngine.Algorithms.InOutValuePair(inX_false, outY_1));

                // The binding is passed as an object, so the algorithm reads its value at call
                // time.
                Krug.Tools.Colors.BrushX res = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBrushX.FunctionExpressionDiscret(
                    Client.FillBrush, 
                    _Value, 
                    ioPairs, 
                    Client, 
                    new System.Guid("ccdd252e-8fa7-4b4d-8060-72506c22ecf7"));

                // Reached only if every step above succeeded.
                Client.FillBrush = res;
            }
            catch (System.Exception ex)
            {
                // Any failure leaves the brush untouched and is only traced.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion

        #region User defined script main function
        /// <summary>
        /// Empty start hook guarded by a log-and-continue handler.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
                
            }
            catch (System.Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// Empty stop hook guarded the same way.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
                
            }
            catch (System.Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion
    }
}
namespace Krug70762d626fd3464599a998e4ac1089e9
{
    /// <summary>
    /// Defines the script module entry point.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        #region Fields
        /// <summary>
        /// Client for this loader, cast to Polygon at load.
        /// </summary>
        private Krug.GraphicEngine.Primitives.Polygon Client;
        #endregion
        /// <summary>
        /// Gets or sets the script argument: Boolean Value "Value".
        /// </summary>
        public System.Boolean Value
        {
            get
            {
                // With no binding the getter never touches _Value, so it is safe to read before
                // load.
                return _Value == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean;
            }
            set
            {
                // The null check keeps an unbound setter call from throwing.
                if (_Value != null)
                {
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        private Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// Proxy around OnOnTransformationFillBrush; must be the same instance at attach and
        /// detach.
        /// </summary>
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationFillBrush_Proxy;
        private Krug.GraphicEngine.Primitives.Polygon _primitive;
        private Krug.GraphicEngine.Transformation Transformation_FillBrush;
        private Krug.Tools.Binding.BoundValue _Value;
        #region Initialization
        /// <summary>
        /// Initializes the script execution container.
        /// </summary>
        /// <param name="module">The script module instance.</param>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;

            Client = (Krug.GraphicEngine.Primitives.Polygon)module.Client;

            // Same GUID as the other Polygon loaders, so each resolves the same argument ID from
            // its own module's engine.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("7ddb767d-fb69-4cdf-8b2f-58142ce49b3f"));

            _OnOnTransformationFillBrush_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationFillBrush);
            _primitive = (Krug.GraphicEngine.Primitives.Polygon)Module.Client.GetEventSourceInstance("_primitive");
            // Casting to Transformation throws if the named source has another type.
            Transformation_FillBrush = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_FillBrush");

            // From here on, every OnTransformation call replaces the polygon's FillBrush.
            Transformation_FillBrush.OnTransformation += _OnOnTransformationFillBrush_Proxy.OnEvent; 

            _StartUserCode();
        }
        #endregion

        #region Script stop routine public for AppDomain unload operation
        /// <summary>
        /// Stops the script.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();

            // Without this removal the event source would keep a reference to this loader through
            // the proxy.
            Transformation_FillBrush.OnTransformation -= _OnOnTransformationFillBrush_Proxy.OnEvent; 

            _OnOnTransformationFillBrush_Proxy = null;
            _primitive = null;
            Transformation_FillBrush = null;
        }
        #endregion

        #region Event handler script functions
        /// <summary>
        /// Runs on each fill-brush transformation and swallows its own failures.
        /// </summary>
        private void OnOnTransformationFillBrush(object sender, System.EventArgs e)
        {
            try
            {
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection ioPairs = 
                    new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();

                Krug.Tools.AttributeValue inX_true = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                inX_true.AsObject = true;      
                Krug.Tools.AttributeValue outY_0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                outY_0.AsInt32 = 0;

                ioPairs.Add(
                    new Krug.GraphicEngine.Algorithms.InOutValuePair(inX_true, outY_0));


                Krug.Tools.AttributeValue inX_false = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                inX_false.AsObject = false;      
                Krug.Tools.AttributeValue outY_1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                outY_1.AsInt32 = 1;

                ioPairs.Add(
                    new Krug.GraphicEngine.Algorithms.InOutValuePair(inX_false, outY_1));

                // The result replaces the brush only after the call returns normally.
                Krug.Tools.Colors.BrushX res = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBrushX.FunctionExpressionDiscret(
                    Client.FillBrush, 
                    _Value, 
                    ioPairs, 
                    Client, 
                    new System.Guid("ccdd252e-8fa7-4b4d-8060-72506c22ecf7"));

                // The new brush is assigned to the same polygon that was passed to the algorithm.
                Client.FillBrush = res;
            }
            catch (System.Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion

        #region User defined script main function
        /// <summary>
        /// No user start code; the start hook only logs failures.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
                
            }
            catch (System.Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        private void _StopUserCode()
        {
            try
            {
                
            }
            catch (System.Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion
    }
}
namespace Krug42ad21d854b549ae8347756879495162
{
    /// <summary>
    /// Defines the script module entry point.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
        #region Fields
        /// <summary>
        /// The module client viewed as a Polygon.
        /// </summary>
        private Krug.GraphicEngine.Primitives.Polygon Client;
        #endregion
        /// <summary>
        /// Gets or sets the script argument: Boolean Value "Value".
        /// </summary>
        public System.Boolean Value
        {
            get
            {
                // Returns the live bound Boolean when a binding exists.
                return _Value == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean;
            }
            set
            {
                if (_Value != null)
                {
                    _Value.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        private Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// Proxy held until _Stop detaches it.
        /// </summary>
        private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationFillBrush_Proxy;
        private Krug.GraphicEngine.Primitives.Polygon _primitive;
        private Krug.GraphicEngine.Transformation Transformation_FillBrush;
        private Krug.Tools.Binding.BoundValue _Value;
        #region Initialization
        /// <summary>
        /// Initializes the script execution container.
        /// </summary>
        /// <param name="module">The script module instance.</param>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;

            Client = (Krug.GraphicEngine.Primitives.Polygon)module.Client;

            // Fails with InvalidCastException if the engine lacks bound-value support.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("7ddb767d-fb69-4cdf-8b2f-58142ce49b3f"));

            _OnOnTransformationFillBrush_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationFillBrush);
            _primitive = (Krug.GraphicEngine.Primitives.Polygon)Module.Client.GetEventSourceInstance("_primitive");
            Transformation_FillBrush = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_FillBrush");

            // The subscription keeps this loader reachable from Transformation_FillBrush until
            // _Stop.
            Transformation_FillBrush.OnTransformation += _OnOnTransformationFillBrush_Proxy.OnEvent; 

            _StartUserCode();
        }
        #endregion

        #region Script stop routine public for AppDomain unload operation
        /// <summary>
        /// Stops the script.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();

            // Detaches before the stored fields are cleared; the reverse order would dereference
            // null.
            Transformation_FillBrush.OnTransformation -= _OnOnTransformationFillBrush_Proxy.OnEvent; 

            _OnOnTransformationFillBrush_Proxy = null;
            _primitive = null;
            Transformation_FillBrush = null;
        }
        #endregion

        #region Event handler script functions
        /// <summary>
        /// Maps the bound Boolean through a two-entry table into a new fill brush.
        /// </summary>
        private void OnOnTransformationFillBrush(object sender, System.EventArgs e)
        {
            try
            {
                Krug.GraphicEngine.Algorithms.InOutValuePairCollection ioPairs = 
                    new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();

                Krug.Tools.AttributeValue inX_true = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                inX_true.AsObject = true;      
                Krug.Tools.AttributeValue outY_0 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                outY_0.AsInt32 = 0;

                ioPairs.Add(
                    new Krug.GraphicEngine.Algorithms.InOutValuePair(inX_true, outY_0));


                Krug.Tools.AttributeValue inX_false = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
                inX_false.AsObject = false;      
                Krug.Tools.AttributeValue outY_1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
                outY_1.AsInt32 = 1;

                ioPairs.Add(
                    new Krug.GraphicEngine.Algorithms.InOutValuePair(inX_false, outY_1));

                // The polygon is passed both as the owner and as the source of the current
                // FillBrush.
                Krug.Tools.Colors.BrushX res = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBrushX.FunctionExpressionDiscret(
                    Client.FillBrush, 
                    _Value, 
                    ioPairs, 
                    Client, 
                    new System.Guid("ccdd252e-8fa7-4b4d-8060-72506c22ecf7"));

                // Leaves the brush unchanged when an earlier step throws.
                Client.FillBrush = res;
            }
            catch (System.Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion

        #region User defined script main function
        /// <summary>
        /// The start hook is intentionally empty.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
                
            }
            catch (System.Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// The stop hook is empty; the _Stop cleanup follows it.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
                
            }
            catch (System.Exception ex)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion
    }
}
