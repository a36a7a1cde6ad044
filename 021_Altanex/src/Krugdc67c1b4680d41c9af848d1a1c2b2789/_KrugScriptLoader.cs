/*
 * Drives one bound Boolean output to true whenever any of eight bound Boolean inputs is true.
 * Loading resolves nine BoundValue objects from the module's argument engine by GUID and registers
 * this object for change callbacks on each one whose argument is flagged IsStartScript. It then
 * runs the start hook. Each notification re-reads the inputs, ORs them, and writes the result
 * through Value8, the only property with a setter. _Stop stops user code and then unregisters
 * under the same per-argument conditions, relying on Module having been set by _KrugScriptLoad.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Krug.Tools;
using Krug.Tools.CommandsEngine;
using Krug.Tools.EventsManagement;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Events;
using Krug.ObjectModel.ScriptManaging;

namespace Krugdc67c1b4680d41c9af848d1a1c2b2789 {
    /// <summary>
    /// Deriving from MarshalByRefObject means a caller in another application domain reaches this
    /// object through a proxy rather than a copy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript {
        private ScriptDescriptor Client;
        private ScriptModule Module;
        /// <summary>
        /// _Value through _Value7 hold the inputs and _Value8 holds the output. Any of them is null
        /// when GetBoundValue returns null for its GUID, and every accessor checks for that.
        /// </summary>
        private BoundValue _Value;
        private BoundValue _Value1;
        private BoundValue _Value2;
        private BoundValue _Value3;
        private BoundValue _Value4;
        private BoundValue _Value5;
        private BoundValue _Value6;
        private BoundValue _Value7;
        private BoundValue _Value8;

        public bool Value {
            // For an unbound input the getter returns the AsBoolean of a fresh Boolean-typed
            // AttributeValue, so an input that was never bound still takes part in the OR without
            // throwing.
            get { return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; }
        }

        public bool Value1 {
            get { return _Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean; }
        }

        public bool Value2 {
            get { return _Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean; }
        }

        public bool Value3 {
            get { return _Value3 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value3.GetValue().AsBoolean; }
        }

        public bool Value4 {
            get { return _Value4 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value4.GetValue().AsBoolean; }
        }

        public bool Value5 {
            get { return _Value5 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value5.GetValue().AsBoolean; }
        }

        public bool Value6 {
            get { return _Value6 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value6.GetValue().AsBoolean; }
        }

        public bool Value7 {
            get { return _Value7 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value7.GetValue().AsBoolean; }
        }

        public bool Value8 {
            get { return _Value8 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value8.GetValue().AsBoolean; }
            // The write is skipped without error when the output is unbound. In that case
            // OnAttributeChanged still runs and just has no visible effect.
            set { if(_Value8 != null) _Value8.SetValue(new AttributeValue(value)); }
        }

        public void _KrugScriptLoad( ScriptModule module ) {
            Module = module;
            // This cast is outside any try block. If the client is not a ScriptDescriptor, an
            // InvalidCastException stops loading before any bound value is resolved.
            Client = (ScriptDescriptor) module.Client;

            // Each GUID names one argument in the engine. The same GUID appears again with
            // GetArgument below and in _Stop, so changing one means changing all three places. The
            // engine must also be an ArgumentEngineWithBoundValues, or this cast throws.
            _Value = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new global::System.Guid("e0cbab80-9ded-42ab-a3b6-d0580e58d9d2") );
            _Value1 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new global::System.Guid("32460f9c-becd-47b6-9c66-e19ebd9fa8e2") );
            _Value2 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new global::System.Guid("836ee30d-4aea-4497-9431-be2b5370bf2c") );
            _Value3 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new global::System.Guid("0f1cd9fb-64ae-466e-a9fc-fd73f76f733f") );
            _Value4 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new global::System.Guid("08f34d42-8a9e-4ae0-bacb-6e1a8af84ce9") );
            _Value5 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new global::System.Guid("a24b3774-6f92-4f79-8e5b-1ff7145a82c7") );
            _Value6 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new global::System.Guid("ab3e6820-6439-4730-9fba-9b6ae3bbdaa3") );
            _Value7 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new global::System.Guid("cbc77dfd-69f6-47ab-b981-23132a79c6ec") );
            _Value8 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new global::System.Guid("63feded4-712e-4598-b136-3bfcfc7b41b4") );

            // An input is subscribed only if its argument is marked IsStartScript and its bound
            // value exists. An unsubscribed input still counts in the OR whenever another input
            // triggers a recalculation.
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("e0cbab80-9ded-42ab-a3b6-d0580e58d9d2")).IsStartScript && !(_Value == null) ) _Value.Advise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("32460f9c-becd-47b6-9c66-e19ebd9fa8e2")).IsStartScript && !(_Value1 == null) ) _Value1.Advise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("836ee30d-4aea-4497-9431-be2b5370bf2c")).IsStartScript && !(_Value2 == null) ) _Value2.Advise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("0f1cd9fb-64ae-466e-a9fc-fd73f76f733f")).IsStartScript && !(_Value3 == null) ) _Value3.Advise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("08f34d42-8a9e-4ae0-bacb-6e1a8af84ce9")).IsStartScript && !(_Value4 == null) ) _Value4.Advise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("a24b3774-6f92-4f79-8e5b-1ff7145a82c7")).IsStartScript && !(_Value5 == null) ) _Value5.Advise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("ab3e6820-6439-4730-9fba-9b6ae3bbdaa3")).IsStartScript && !(_Value6 == null) ) _Value6.Advise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("cbc77dfd-69f6-47ab-b981-23132a79c6ec")).IsStartScript && !(_Value7 == null) ) _Value7.Advise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("63feded4-712e-4598-b136-3bfcfc7b41b4")).IsStartScript && !(_Value8 == null) ) _Value8.Advise( this );

            // The start hook runs only after all nine lookups and subscriptions have finished.
            _StartUserCode();
        }

        public void _Stop() {
            // User code is stopped before any callback is removed, the reverse of the load order.
            _StopUserCode();

            // GetArgument is evaluated again rather than remembered. If it returns null for a
            // GUID, a NullReferenceException on IsStartScript skips the remaining Unadvise calls.
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("e0cbab80-9ded-42ab-a3b6-d0580e58d9d2")).IsStartScript && !(_Value == null) ) _Value.Unadvise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("32460f9c-becd-47b6-9c66-e19ebd9fa8e2")).IsStartScript && !(_Value1 == null) ) _Value1.Unadvise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("836ee30d-4aea-4497-9431-be2b5370bf2c")).IsStartScript && !(_Value2 == null) ) _Value2.Unadvise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("0f1cd9fb-64ae-466e-a9fc-fd73f76f733f")).IsStartScript && !(_Value3 == null) ) _Value3.Unadvise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("08f34d42-8a9e-4ae0-bacb-6e1a8af84ce9")).IsStartScript && !(_Value4 == null) ) _Value4.Unadvise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("a24b3774-6f92-4f79-8e5b-1ff7145a82c7")).IsStartScript && !(_Value5 == null) ) _Value5.Unadvise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("ab3e6820-6439-4730-9fba-9b6ae3bbdaa3")).IsStartScript && !(_Value6 == null) ) _Value6.Unadvise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("cbc77dfd-69f6-47ab-b981-23132a79c6ec")).IsStartScript && !(_Value7 == null) ) _Value7.Unadvise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("63feded4-712e-4598-b136-3bfcfc7b41b4")).IsStartScript && !(_Value8 == null) ) _Value8.Unadvise( this );
        }

        private void _StartUserCode() {
            // Starting user code execution here.
            try { 

            
		    } catch (System.Exception e) {
			    // Any exception from code placed in the start hook is logged as a warning and not
			    // rethrown, so _KrugScriptLoad still returns normally.
			    Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
		    }

		}

		private void _StopUserCode() {
            // Stopping user code execution here.
            try { 
		    } catch (System.Exception e) {
			    // The stop hook's exceptions are also swallowed after logging, so _Stop always
			    // goes on to the Unadvise calls.
			    Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
		    }
        }
				


        public void OnAttributeChanged( BoundValue sender ) {
            try {
                // || short-circuits, so with Value2 true, inputs Value3 through Value7 are not
                // read at all. Example: only Value5 true gives Value8 = true, and all eight false
                // gives Value8 = false. The sender argument is ignored, so every notification
                // recomputes from all inputs.
                if (Value || Value1 || Value2 || Value3 || Value4 || Value5 || Value6 || Value7) {
                    Value8 = true;
                } else {
                    Value8 = false;
                }

            } catch (Exception e) {
                // A failure while reading an input or writing Value8 is logged as a warning and
                // not rethrown. If the read fails, Value8 keeps whatever it held before.
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}
