/*
 * Maps string keys to factories that each build a script loader bound to one graphic-engine
 * object. The static constructor fills ScriptAssembly.ModuleFactories once, before the class is
 * first used. A caller looks up a key and invokes the delegate to get a new loader, typed as
 * object. The loader is then given a ScriptModule through _KrugScriptLoad, which stores it, casts
 * the module's client and its "_primitive" event source to one engine type, and runs the start
 * hook. _Stop runs the stop hook and then clears the primitive reference. The loader classes
 * defined here differ only in the engine type they cast to.
 */
using System.Collections.Generic;
using System;
using Krug.Tools;
using Krug.Tools.Scripting;

namespace Enginecc9f3a96ad0c46c4ab33d12e8f5d7816
{
    #region Using directives
    using System.Diagnostics;
    #endregion
    
    /// <summary>
    /// Script class template
    /// </summary>
    public static class ScriptAssembly
    {
        /// <summary>
        /// Key-to-factory table that callers use to create loaders by name. Being readonly only
        /// fixes the reference: since the field is public, entries can still be added, replaced or
        /// removed from outside. Lookups use the default string comparer, so keys match
        /// case-sensitively and exactly.
        /// </summary>
        public static readonly Dictionary<string,CreateAction<object>> ModuleFactories;
        
         /// <summary>
         /// Runs once per application domain, before the first access to ModuleFactories, so the
         /// table is always filled by the time a caller reads it.
         /// </summary>
         static ScriptAssembly()
         {
             // The table must exist before the indexer assignments below, or they would throw
             // NullReferenceException.
             ModuleFactories = new Dictionary<string,CreateAction<object>>();
             // Indexer assignment overwrites an existing key instead of throwing, so a repeated
             // key would leave only its last factory in the table.
             ModuleFactories["Krug673f1aa027c94fbd85ab12383b0e19cd"]= _create_Krug673f1aa027c94fbd85ab12383b0e19cd;        //_primitive_KrugScriptLoader
             ModuleFactories["Krug236305881b144bbf8181b55620be1858"]= _create_Krug236305881b144bbf8181b55620be1858;        //_primitive_KrugScriptLoader
             ModuleFactories["Krug2eba518be2d649bb8d85bc2d962b4b8c"]= _create_Krug2eba518be2d649bb8d85bc2d962b4b8c;        //_primitive_KrugScriptLoader
             ModuleFactories["Krugb707611188eb431084e730f3ecbd79bd"]= _create_Krugb707611188eb431084e730f3ecbd79bd;        //_primitive_KrugScriptLoader
             ModuleFactories["Krug5b4befed87084500bd391e86626caf1e"]= _create_Krug5b4befed87084500bd391e86626caf1e;        //_primitive_KrugScriptLoader
             ModuleFactories["Krug4c45826265504256af39f9a58ef3c8b9"]= _create_Krug4c45826265504256af39f9a58ef3c8b9;        //_primitive_KrugScriptLoader
             ModuleFactories["Krugc00210a02bb44d5fa1bdfc558b3de286"]= _create_Krugc00210a02bb44d5fa1bdfc558b3de286;        //_primitive_KrugScriptLoader
             ModuleFactories["Kruga8b93889b3334b1691c17a4a1fa1a7ff"]= _create_Kruga8b93889b3334b1691c17a4a1fa1a7ff;        //_primitive_KrugScriptLoader
             ModuleFactories["Krugeb2668484e9f4f04af8f26bda488ae86"]= _create_Krugeb2668484e9f4f04af8f26bda488ae86;        //_primitive_KrugScriptLoader
             ModuleFactories["Krugaf70ba29c3a7469fb7e6df3ebf795daa"]= _create_Krugaf70ba29c3a7469fb7e6df3ebf795daa;        //_primitive_KrugScriptLoader
             ModuleFactories["Krug48d78f3476714c07a8c58fe31884a7ca"]= _create_Krug48d78f3476714c07a8c58fe31884a7ca;        //_primitive_KrugScriptLoader
             ModuleFactories["Krug4633608ae5e44d04862b6550f833b1a4"]= _create_Krug4633608ae5e44d04862b6550f833b1a4;        //_primitive_KrugScriptLoader
             ModuleFactories["Krugd1093f26dd1742179fbc84a82ba856d8"]= _create_Krugd1093f26dd1742179fbc84a82ba856d8;        //_primitive_KrugScriptLoader
             ModuleFactories["Krug5b21c6dd590242538b5a26255b64731e"]= _create_Krug5b21c6dd590242538b5a26255b64731e;        //_primitive_KrugScriptLoader
             ModuleFactories["Krug7924e40d603e4e32a2d3175d9950cd1e"]= _create_Krug7924e40d603e4e32a2d3175d9950cd1e;        //_primitive_KrugScriptLoader
             ModuleFactories["Krugb2d585d321a14940ba392fc6935b23f0"]= _create_Krugb2d585d321a14940ba392fc6935b23f0;        //_primitive_KrugScriptLoader
             ModuleFactories["Krug81fa4ef1085342b9b7efee40c8d3ca60"]= _create_Krug81fa4ef1085342b9b7efee40c8d3ca60;        //_primitive_KrugScriptLoader
             ModuleFactories["Krug0e00b44a36d945d0bf49c14c105a4c41"]= _create_Krug0e00b44a36d945d0bf49c14c105a4c41;        //_primitive_KrugScriptLoader
             ModuleFactories["Krug4d7e539da3074e9c9a6bfd22ccc1e707"]= _create_Krug4d7e539da3074e9c9a6bfd22ccc1e707;        //_primitive_KrugScriptLoader
             ModuleFactories["Krug975266d6350d4a7f9929adf209d9ff24"]= _create_Krug975266d6350d4a7f9929adf209d9ff24;        //_primitive_KrugScriptLoader
             ModuleFactories["Krugec61fbc0ca71463e8f8f1e141c33f881"]= _create_Krugec61fbc0ca71463e8f8f1e141c33f881;        //_primitive_KrugScriptLoader
             ModuleFactories["Krug5921e06977bf4ff7b63bc15314295064"]= _create_Krug5921e06977bf4ff7b63bc15314295064;        //_primitive_KrugScriptLoader
             ModuleFactories["Krug139379be46624fc2850da928d9c150be"]= _create_Krug139379be46624fc2850da928d9c150be;        //_primitive_KrugScriptLoader
             ModuleFactories["Krugd1edf3bacc2f422bb56ef380d4c77a1c"]= _create_Krugd1edf3bacc2f422bb56ef380d4c77a1c;        //_primitive_KrugScriptLoader
             // A plain, non-hex key sits beside the generated ones. Lookup treats it the same way,
             // as an exact string match.
             ModuleFactories["Fennetor"]= _create_Fennetor;        //_primitive_KrugScriptLoader
         }

         /// <summary>
         /// Matches the delegate's shape, with no parameters and an object result, which lets the
         /// method group be stored in the table. Every call allocates a new loader.
         /// </summary>
         private static object _create_Krug673f1aa027c94fbd85ab12383b0e19cd()
         {/* _primitive_KrugScriptLoader */
             // Returns a fresh instance each time, so two lookups of the same key give two loaders
             // with separate Module, Client and _primitive fields. The result is typed as object,
             // so a caller must cast it to use it as a script.
             return new Krug673f1aa027c94fbd85ab12383b0e19cd._KrugScriptLoader();
         }

         private static object _create_Krug236305881b144bbf8181b55620be1858()
         {/* _primitive_KrugScriptLoader */
             // Same pattern as above: one new loader per call, with nothing cached or shared
             // between calls.
             return new Krug236305881b144bbf8181b55620be1858._KrugScriptLoader();
         }

         private static object _create_Krug2eba518be2d649bb8d85bc2d962b4b8c()
         {/* _primitive_KrugScriptLoader */
             return new Krug2eba518be2d649bb8d85bc2d962b4b8c._KrugScriptLoader();
         }

         private static object _create_Krugb707611188eb431084e730f3ecbd79bd()
         {/* _primitive_KrugScriptLoader */
             return new Krugb707611188eb431084e730f3ecbd79bd._KrugScriptLoader();
         }

         private static object _create_Krug5b4befed87084500bd391e86626caf1e()
         {/* _primitive_KrugScriptLoader */
             return new Krug5b4befed87084500bd391e86626caf1e._KrugScriptLoader();
         }

         private static object _create_Krug4c45826265504256af39f9a58ef3c8b9()
         {/* _primitive_KrugScriptLoader */
             return new Krug4c45826265504256af39f9a58ef3c8b9._KrugScriptLoader();
         }

         private static object _create_Krugc00210a02bb44d5fa1bdfc558b3de286()
         {/* _primitive_KrugScriptLoader */
             return new Krugc00210a02bb44d5fa1bdfc558b3de286._KrugScriptLoader();
         }

         private static object _create_Kruga8b93889b3334b1691c17a4a1fa1a7ff()
         {/* _primitive_KrugScriptLoader */
             return new Kruga8b93889b3334b1691c17a4a1fa1a7ff._KrugScriptLoader();
         }

         private static object _create_Krugeb2668484e9f4f04af8f26bda488ae86()
         {/* _primitive_KrugScriptLoader */
             return new Krugeb2668484e9f4f04af8f26bda488ae86._KrugScriptLoader();
         }

         private static object _create_Krugaf70ba29c3a7469fb7e6df3ebf795daa()
         {/* _primitive_KrugScriptLoader */
             return new Krugaf70ba29c3a7469fb7e6df3ebf795daa._KrugScriptLoader();
         }

         private static object _create_Krug48d78f3476714c07a8c58fe31884a7ca()
         {/* _primitive_KrugScriptLoader */
             return new Krug48d78f3476714c07a8c58fe31884a7ca._KrugScriptLoader();
         }

         private static object _create_Krug4633608ae5e44d04862b6550f833b1a4()
         {/* _primitive_KrugScriptLoader */
             return new Krug4633608ae5e44d04862b6550f833b1a4._KrugScriptLoader();
         }

         private static object _create_Krugd1093f26dd1742179fbc84a82ba856d8()
         {/* _primitive_KrugScriptLoader */
             return new Krugd1093f26dd1742179fbc84a82ba856d8._KrugScriptLoader();
         }

         private static object _create_Krug5b21c6dd590242538b5a26255b64731e()
         {/* _primitive_KrugScriptLoader */
             return new Krug5b21c6dd590242538b5a26255b64731e._KrugScriptLoader();
         }

         private static object _create_Krug7924e40d603e4e32a2d3175d9950cd1e()
         {/* _primitive_KrugScriptLoader */
             return new Krug7924e40d603e4e32a2d3175d9950cd1e._KrugScriptLoader();
         }

         private static object _create_Krugb2d585d321a14940ba392fc6935b23f0()
         {/* _primitive_KrugScriptLoader */
             return new Krugb2d585d321a14940ba392fc6935b23f0._KrugScriptLoader();
         }

         private static object _create_Krug81fa4ef1085342b9b7efee40c8d3ca60()
         {/* _primitive_KrugScriptLoader */
             return new Krug81fa4ef1085342b9b7efee40c8d3ca60._KrugScriptLoader();
         }

         private static object _create_Krug0e00b44a36d945d0bf49c14c105a4c41()
         {/* _primitive_KrugScriptLoader */
             return new Krug0e00b44a36d945d0bf49c14c105a4c41._KrugScriptLoader();
         }

         private static object _create_Krug4d7e539da3074e9c9a6bfd22ccc1e707()
         {/* _primitive_KrugScriptLoader */
             return new Krug4d7e539da3074e9c9a6bfd22ccc1e707._KrugScriptLoader();
         }

         private static object _create_Krug975266d6350d4a7f9929adf209d9ff24()
         {/* _primitive_KrugScriptLoader */
             return new Krug975266d6350d4a7f9929adf209d9ff24._KrugScriptLoader();
         }

         private static object _create_Krugec61fbc0ca71463e8f8f1e141c33f881()
         {/* _primitive_KrugScriptLoader */
             return new Krugec61fbc0ca71463e8f8f1e141c33f881._KrugScriptLoader();
         }

         private static object _create_Krug5921e06977bf4ff7b63bc15314295064()
         {/* _primitive_KrugScriptLoader */
             return new Krug5921e06977bf4ff7b63bc15314295064._KrugScriptLoader();
         }

         private static object _create_Krug139379be46624fc2850da928d9c150be()
         {/* _primitive_KrugScriptLoader */
             return new Krug139379be46624fc2850da928d9c150be._KrugScriptLoader();
         }

         private static object _create_Krugd1edf3bacc2f422bb56ef380d4c77a1c()
         {/* _primitive_KrugScriptLoader */
             return new Krugd1edf3bacc2f422bb56ef380d4c77a1c._KrugScriptLoader();
         }

         /// <summary>
         /// Factory for the "Fennetor" entry. It builds the loader from the Fennetor namespace in
         /// the same way as the generated keys.
         /// </summary>
         private static object _create_Fennetor()
         {/* _primitive_KrugScriptLoader */
             return new Fennetor._KrugScriptLoader();
         }

    }

}

namespace Krug673f1aa027c94fbd85ab12383b0e19cd
{ // _primitive_KrugScriptLoader

    using System.Collections.Generic;
    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using System.Diagnostics;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Canvas3D;
    using Krug.GraphicEngine.Core;
    using Krug.GraphicEngine.Graph;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.TimeStepper;
    using Krug.GraphicEngine.Canvas3D.CameraTracker;

    /// <summary>
    /// Loader bound to a Group. Because it derives from MarshalByRefObject, callers in another
    /// application domain reach this instance through a proxy rather than getting a serialized
    /// copy.
    /// </summary>
    public sealed class _KrugScriptLoader: MarshalByRefObject,IStandartScript
    {
        
        /// <summary>
        /// Module's client, typed as a Group. It is set during load and is not cleared by _Stop.
        /// </summary>
        private Krug.GraphicEngine.Group Client;
        
        /// <summary>
        /// Module passed to _KrugScriptLoad. It stays referenced after _Stop.
        /// </summary>
        private ScriptModule Module;

		/// <summary>
		/// Event source registered under the name "_primitive". It is valid between a successful
		/// load and _Stop.
		/// </summary>
		private Krug.GraphicEngine.Group _primitive;
        
        /// <summary>
        /// Entry point for the host. The user start hook runs only after all three fields are
        /// assigned.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            // Must come first, because the next-but-one line reads Module.Client through this
            // field rather than through the parameter.
            Module=module;
            // An explicit cast throws InvalidCastException if the client is not a Group, which
            // aborts the load before _StartUserCode. A null client casts to null without error.
            Client = (Krug.GraphicEngine.Group)module.Client;
			// If the cast or lookup throws, Module and Client are already set but _primitive is
			// not, and the start hook never runs.
			_primitive = (Krug.GraphicEngine.Group)Module.Client.GetEventSourceInstance("_primitive");
            // Runs last, so user code inside it can rely on Module, Client and _primitive.
            _StartUserCode();
        }
        
        #region Event Handlers
        #endregion
        
        /// <summary>
        /// The stop hook runs before _primitive is cleared, so user stop code can still use the
        /// primitive.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
			// Drops only the primitive reference. Calling _Stop twice runs the stop hook again on
			// an already cleared field.
			_primitive = null;
        }
        
        /// <summary>
        /// This is an initializing function. It's called as soon as module is loaded into memory.
        /// </summary>
        private void _StartUserCode()
        {
            // User start code belongs inside this try block. Anything it throws is caught below,
            // so a failure does not propagate to the host.
            try
            {
            }
            catch (Exception e)
            {
                // Records the exception as trace data with event type Warning and id 0, then
                // returns normally. The load counts as completed even after a failure.
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        /// This is an finalizing function. It's called when module is detaching from it's own thread.
        /// </summary>
        private void _StopUserCode()
        {
            // Exceptions from user stop code are caught here, so _Stop still goes on to clear
            // _primitive.
            try
            {
            }
            catch (Exception e)
            {
                // Logged as a Warning and swallowed, in the same way as the start hook.
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
    }
 
}


namespace Krug236305881b144bbf8181b55620be1858
{ // _primitive_KrugScriptLoader

    using System.Collections.Generic;
    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using System.Diagnostics;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Canvas3D;
    using Krug.GraphicEngine.Core;
    using Krug.GraphicEngine.Graph;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.TimeStepper;
    using Krug.GraphicEngine.Canvas3D.CameraTracker;

    /// <summary>
    /// Same lifecycle as the Group loader, but bound to an Arc.
    /// </summary>
    public sealed class _KrugScriptLoader: MarshalByRefObject,IStandartScript
    {
        
        /// <summary>
        /// Client narrowed to an Arc, so user code can use arc members without casting again.
        /// </summary>
        private Krug.GraphicEngine.Primitives.Arc Client;
        
        private ScriptModule Module;

		private Krug.GraphicEngine.Primitives.Arc _primitive;
        
        /// <summary>
        /// Stores the module, casts the client and the "_primitive" source to Arc, then starts the
        /// user code, in that order.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            // Throws InvalidCastException if the module's client is not an Arc, and loading stops
            // here.
            Client = (Krug.GraphicEngine.Primitives.Arc)module.Client;
			// The event source must also be an Arc. A failure here leaves Client set and
			// _primitive unset.
			_primitive = (Krug.GraphicEngine.Primitives.Arc)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        
        #region Event Handlers
        #endregion
        
        /// <summary>
        /// Stop hook first, then the primitive reference is released.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
			_primitive = null;
        }
        
        /// <summary>
        /// This is an initializing function. It's called as soon as module is loaded into memory.
        /// </summary>
        private void _StartUserCode()
        {
            // User initialization code goes in this block. Its exceptions are logged as warnings
            // and not rethrown.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        /// This is an finalizing function. It's called when module is detaching from it's own thread.
        /// </summary>
        private void _StopUserCode()
        {
            // Finalizing user code goes in this block, guarded in the same way so that _primitive
            // is still cleared afterwards.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
    }
 
}


namespace Krug2eba518be2d649bb8d85bc2d962b4b8c
{ // _primitive_KrugScriptLoader

    using System.Collections.Generic;
    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using System.Diagnostics;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Canvas3D;
    using Krug.GraphicEngine.Core;
    using Krug.GraphicEngine.Graph;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.TimeStepper;
    using Krug.GraphicEngine.Canvas3D.CameraTracker;

    /// <summary>
    /// Loader for a StrightLine target. Its structure and call order match the other loaders.
    /// </summary>
    public sealed class _KrugScriptLoader: MarshalByRefObject,IStandartScript
    {
        
        /// <summary>
        /// Typed reference to the module client, set once per load.
        /// </summary>
        private Krug.GraphicEngine.Primitives.StrightLine Client;
        
        private ScriptModule Module;

		private Krug.GraphicEngine.Primitives.StrightLine _primitive;
        
        /// <summary>
        /// Assigns Module before reading Module.Client, so changing that order would dereference a
        /// null field.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            // The cast fails with InvalidCastException when the client is not a StrightLine.
            Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;
			// The named source "_primitive" is also cast to StrightLine. A mismatch throws before
			// the start hook runs.
			_primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        
        #region Event Handlers
        #endregion
        
        /// <summary>
        /// Runs user stop code while _primitive is still set, then clears it.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
			_primitive = null;
        }
        
        /// <summary>
        /// This is an initializing function. It's called as soon as module is loaded into memory.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
            }
            catch (Exception e)
            {
                // A failure in start code is reduced to a Warning trace entry, and the host is not
                // notified through an exception.
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        /// This is an finalizing function. It's called when module is detaching from it's own thread.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception e)
            {
                // Same handling for stop code: the exception is logged and _Stop continues.
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
    }
 
}


namespace Krugb707611188eb431084e730f3ecbd79bd
{ // _primitive_KrugScriptLoader

    using System.Collections.Generic;
    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using System.Diagnostics;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Canvas3D;
    using Krug.GraphicEngine.Core;
    using Krug.GraphicEngine.Graph;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.TimeStepper;
    using Krug.GraphicEngine.Canvas3D.CameraTracker;

    /// <summary>
    /// A second StrightLine loader, identical to the previous one apart from its namespace.
    /// </summary>
    public sealed class _KrugScriptLoader: MarshalByRefObject,IStandartScript
    {
        
        private Krug.GraphicEngine.Primitives.StrightLine Client;
        
        private ScriptModule Module;

		private Krug.GraphicEngine.Primitives.StrightLine _primitive;
        
        /// <summary>
        /// Load order: store the module, cast the client, resolve "_primitive", run the start hook.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;
			// The lookup goes through the Module field assigned two lines above.
			_primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        
        #region Event Handlers
        #endregion
        
        /// <summary>
        /// Calling _Stop without a prior load only clears an already null field, after the stop
        /// hook runs.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
			_primitive = null;
        }
        
        /// <summary>
        /// This is an initializing function. It's called as soon as module is loaded into memory.
        /// </summary>
        private void _StartUserCode()
        {
            // Exceptions raised here are caught and traced, so the load returns normally.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        /// This is an finalizing function. It's called when module is detaching from it's own thread.
        /// </summary>
        private void _StopUserCode()
        {
            // Guarded stop hook, so a throw here does not prevent _primitive from being cleared.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
    }
 
}


namespace Krug5b4befed87084500bd391e86626caf1e
{ // _primitive_KrugScriptLoader

    using System.Collections.Generic;
    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using System.Diagnostics;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Canvas3D;
    using Krug.GraphicEngine.Core;
    using Krug.GraphicEngine.Graph;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.TimeStepper;
    using Krug.GraphicEngine.Canvas3D.CameraTracker;

    /// <summary>
    /// A third StrightLine loader with the same lifecycle.
    /// </summary>
    public sealed class _KrugScriptLoader: MarshalByRefObject,IStandartScript
    {
        
        private Krug.GraphicEngine.Primitives.StrightLine Client;
        
        private ScriptModule Module;

		private Krug.GraphicEngine.Primitives.StrightLine _primitive;
        
        /// <summary>
        /// Each step depends on the previous one, and the start hook runs only if both casts
        /// succeed.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            // A null client passes the cast, but the next line would then throw
            // NullReferenceException.
            Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;
			_primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        
        #region Event Handlers
        #endregion
        
        /// <summary>
        /// Order matters: user code sees a live _primitive, and the field is cleared only
        /// afterwards.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
			_primitive = null;
        }
        
        /// <summary>
        /// This is an initializing function. It's called as soon as module is loaded into memory.
        /// </summary>
        private void _StartUserCode()
        {
            // Start code placed here has its exceptions logged as warnings.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        /// This is an finalizing function. It's called when module is detaching from it's own thread.
        /// </summary>
        private void _StopUserCode()
        {
            // Stop code placed here has its exceptions logged, and _Stop still finishes.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
    }
 
}


namespace Krug4c45826265504256af39f9a58ef3c8b9
{ // _primitive_KrugScriptLoader

    using System.Collections.Generic;
    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using System.Diagnostics;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Canvas3D;
    using Krug.GraphicEngine.Core;
    using Krug.GraphicEngine.Graph;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.TimeStepper;
    using Krug.GraphicEngine.Canvas3D.CameraTracker;

    /// <summary>
    /// Loader bound to a Rectangle.
    /// </summary>
    public sealed class _KrugScriptLoader: MarshalByRefObject,IStandartScript
    {
        
        /// <summary>
        /// The module client seen as a Rectangle. The cast at load time enforces this type.
        /// </summary>
        private Krug.GraphicEngine.Primitives.Rectangle Client;
        
        private ScriptModule Module;

		private Krug.GraphicEngine.Primitives.Rectangle _primitive;
        
        /// <summary>
        /// Stores the module, narrows the client and the primitive to Rectangle, then starts the
        /// user code.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            // Throws InvalidCastException for any client that is not a Rectangle.
            Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
			// The "_primitive" event source must also be a Rectangle for the load to reach the
			// start hook.
			_primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        
        #region Event Handlers
        #endregion
        
        /// <summary>
        /// Runs the stop hook and then drops the primitive. Module and Client keep their values.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
			_primitive = null;
        }
        
        /// <summary>
        /// This is an initializing function. It's called as soon as module is loaded into memory.
        /// </summary>
        private void _StartUserCode()
        {
            // Any exception thrown here becomes a Warning trace entry.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        /// This is an finalizing function. It's called when module is detaching from it's own thread.
        /// </summary>
        private void _StopUserCode()
        {
            // Any exception thrown here is traced, and clearing _primitive still follows.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
    }
 
}


namespace Krugc00210a02bb44d5fa1bdfc558b3de286
{ // _primitive_KrugScriptLoader

    using System.Collections.Generic;
    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using System.Diagnostics;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Canvas3D;
    using Krug.GraphicEngine.Core;
    using Krug.GraphicEngine.Graph;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.TimeStepper;
    using Krug.GraphicEngine.Canvas3D.CameraTracker;

    /// <summary>
    /// A second Rectangle loader, matching the previous one except for its namespace.
    /// </summary>
    public sealed class _KrugScriptLoader: MarshalByRefObject,IStandartScript
    {
        
        private Krug.GraphicEngine.Primitives.Rectangle Client;
        
        private ScriptModule Module;

		private Krug.GraphicEngine.Primitives.Rectangle _primitive;
        
        /// <summary>
        /// If either cast throws, _StartUserCode is skipped and the exception reaches the caller.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
			// Resolved through the Module field, which the first line of this method sets.
			_primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        
        #region Event Handlers
        #endregion
        
        /// <summary>
        /// User stop code runs first, while the primitive is still reachable.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
			_primitive = null;
        }
        
        /// <summary>
        /// This is an initializing function. It's called as soon as module is loaded into memory.
        /// </summary>
        private void _StartUserCode()
        {
            // Start-hook exceptions are caught here and not rethrown.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        /// This is an finalizing function. It's called when module is detaching from it's own thread.
        /// </summary>
        private void _StopUserCode()
        {
            // Stop-hook exceptions are caught here and not rethrown.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
    }
 
}


namespace Kruga8b93889b3334b1691c17a4a1fa1a7ff
{ // _primitive_KrugScriptLoader

    using System.Collections.Generic;
    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using System.Diagnostics;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Canvas3D;
    using Krug.GraphicEngine.Core;
    using Krug.GraphicEngine.Graph;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.TimeStepper;
    using Krug.GraphicEngine.Canvas3D.CameraTracker;

    /// <summary>
    /// A third Rectangle loader, with the same lifecycle as the others.
    /// </summary>
    public sealed class _KrugScriptLoader: MarshalByRefObject,IStandartScript
    {
        
        private Krug.GraphicEngine.Primitives.Rectangle Client;
        
        private ScriptModule Module;

		private Krug.GraphicEngine.Primitives.Rectangle _primitive;
        
        /// <summary>
        /// Assigns the fields in order, then starts the user code once everything is bound.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            // The cast enforces a Rectangle client and throws on any other type.
            Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
			_primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        
        #region Event Handlers
        #endregion
        
        /// <summary>
        /// Hook first, then release of _primitive.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
			_primitive = null;
        }
        
        /// <summary>
        /// This is an initializing function. It's called as soon as module is loaded into memory.
        /// </summary>
        private void _StartUserCode()
        {
            // The guarded start block: failures are logged as Warning with id 0.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        /// This is an finalizing function. It's called when module is detaching from it's own thread.
        /// </summary>
        private void _StopUserCode()
        {
            // The guarded stop block, logged the same way.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
    }
 
}


namespace Krugeb2668484e9f4f04af8f26bda488ae86
{ // _primitive_KrugScriptLoader

    using System.Collections.Generic;
    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using System.Diagnostics;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Canvas3D;
    using Krug.GraphicEngine.Core;
    using Krug.GraphicEngine.Graph;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.TimeStepper;
    using Krug.GraphicEngine.Canvas3D.CameraTracker;

    /// <summary>
    /// A fourth Rectangle loader, identical in behavior to the previous ones.
    /// </summary>
    public sealed class _KrugScriptLoader: MarshalByRefObject,IStandartScript
    {
        
        private Krug.GraphicEngine.Primitives.Rectangle Client;
        
        private ScriptModule Module;

		private Krug.GraphicEngine.Primitives.Rectangle _primitive;
        
        /// <summary>
        /// Module, then Client, then _primitive, then the start hook. Reordering the first two
        /// steps breaks the primitive lookup.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
			// A mismatched event source type throws here, leaving Client set and _primitive null.
			_primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        
        #region Event Handlers
        #endregion
        
        /// <summary>
        /// Clears only _primitive, after the user stop code has had a chance to use it.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
			_primitive = null;
        }
        
        /// <summary>
        /// This is an initializing function. It's called as soon as module is loaded into memory.
        /// </summary>
        private void _StartUserCode()
        {
            // Exceptions in start code are turned into warning traces.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        /// This is an finalizing function. It's called when module is detaching from it's own thread.
        /// </summary>
        private void _StopUserCode()
        {
            // Exceptions in stop code are turned into warning traces.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
    }
 
}


namespace Krugaf70ba29c3a7469fb7e6df3ebf795daa
{ // _primitive_KrugScriptLoader

    using System.Collections.Generic;
    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using System.Diagnostics;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Canvas3D;
    using Krug.GraphicEngine.Core;
    using Krug.GraphicEngine.Graph;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.TimeStepper;
    using Krug.GraphicEngine.Canvas3D.CameraTracker;

    /// <summary>
    /// A fourth StrightLine loader with the shared load and stop sequence.
    /// </summary>
    public sealed class _KrugScriptLoader: MarshalByRefObject,IStandartScript
    {
        
        private Krug.GraphicEngine.Primitives.StrightLine Client;
        
        private ScriptModule Module;

		private Krug.GraphicEngine.Primitives.StrightLine _primitive;
        
        /// <summary>
        /// The start hook runs only after both StrightLine casts succeed.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            Client = (Krug.GraphicEngine.Primitives.StrightLine)module.Client;
			// Looks up "_primitive" on the client through the Module field set at the start of
			// this method.
			_primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        
        #region Event Handlers
        #endregion
        
        /// <summary>
        /// Stop hook, then release of the primitive reference.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
			_primitive = null;
        }
        
        /// <summary>
        /// This is an initializing function. It's called as soon as module is loaded into memory.
        /// </summary>
        private void _StartUserCode()
        {
            // Start code here cannot make _KrugScriptLoad throw, because exceptions are caught and
            // traced.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        /// This is an finalizing function. It's called when module is detaching from it's own thread.
        /// </summary>
        private void _StopUserCode()
        {
            // Stop code here cannot make _Stop throw, because exceptions are caught and traced.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
    }
 
}


namespace Krug48d78f3476714c07a8c58fe31884a7ca
{ // _primitive_KrugScriptLoader

    using System.Collections.Generic;
    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using System.Diagnostics;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Canvas3D;
    using Krug.GraphicEngine.Core;
    using Krug.GraphicEngine.Graph;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.TimeStepper;
    using Krug.GraphicEngine.Canvas3D.CameraTracker;

    /// <summary>
    /// A fifth Rectangle loader, following the same lifecycle.
    /// </summary>
    public sealed class _KrugScriptLoader: MarshalByRefObject,IStandartScript
    {
        
        private Krug.GraphicEngine.Primitives.Rectangle Client;
        
        private ScriptModule Module;

		private Krug.GraphicEngine.Primitives.Rectangle _primitive;
        
        /// <summary>
        /// Binds the module and both Rectangle references, then runs the start hook last.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            // Throws InvalidCastException if the client is of any type other than Rectangle.
            Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
			_primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        
        #region Event Handlers
        #endregion
        
        /// <summary>
        /// User stop code runs with _primitive still set, and the field is cleared afterwards.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
			_primitive = null;
        }
        
        /// <summary>
        /// This is an initializing function. It's called as soon as module is loaded into memory.
        /// </summary>
        private void _StartUserCode()
        {
            // Failures in the start hook are recorded as Warning traces.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        /// This is an finalizing function. It's called when module is detaching from it's own thread.
        /// </summary>
        private void _StopUserCode()
        {
            // Failures in the stop hook are recorded as Warning traces.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
    }
 
}


namespace Krug4633608ae5e44d04862b6550f833b1a4
{ // _primitive_KrugScriptLoader

    using System.Collections.Generic;
    using System;
    using Krug.Tools;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using System.Diagnostics;
    using Krug.GraphicEngine;
    using Krug.GraphicEngine.Canvas3D;
    using Krug.GraphicEngine.Core;
    using Krug.GraphicEngine.Graph;
    using Krug.GraphicEngine.Primitives;
    using Krug.GraphicEngine.TimeStepper;
    using Krug.GraphicEngine.Canvas3D.CameraTracker;

    /// <summary>
    /// A sixth Rectangle loader, the same as the other Rectangle loaders apart from its namespace.
    /// </summary>
    public sealed class _KrugScriptLoader: MarshalByRefObject,IStandartScript
    {
        
        private Krug.GraphicEngine.Primitives.Rectangle Client;
        
        private ScriptModule Module;

		private Krug.GraphicEngine.Primitives.Rectangle _primitive;
        
        /// <summary>
        /// Same sequence: store the module, cast the client, resolve "_primitive", start the user
        /// code.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module=module;
            Client = (Krug.GraphicEngine.Primitives.Rectangle)module.Client;
			// A cast failure here skips the start hook, and the exception propagates to the caller
			// of _KrugScriptLoad.
			_primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");
            _StartUserCode();
        }
        
        #region Event Handlers
        #endregion
        
        /// <summary>
        /// Runs the stop hook before clearing _primitive, so the stop code can still reach the
        /// primitive.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
			_primitive = null;
        }
        
        /// <summary>
        /// This is an initializing function. It's called as soon as module is loaded into memory.
        /// </summary>
        private void _StartUserCode()
        {
            // Start-code exceptions are caught and logged, and the load finishes normally.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
        /// <summary>
        /// This is an finalizing function. It's called when module is detaching from it's own thread.
        /// </summary>
        private void _StopUserCode()
        {
            // Stop-code exceptions are caught and logged, and the primitive is still released.
            try
            {
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
        
    }
 
}
