/*
 * Copies the logical OR of two bound Boolean arguments into a third. Loading resolves three
 * BoundValue objects from the module's argument engine by GUID. It registers this object as the
 * change callback on each one whose argument is flagged IsStartScript, and then runs the user-code
 * start hook. Every change notification recomputes Value OR Value1 and writes the result through
 * Value2. _Stop undoes this in reverse order, so _KrugScriptLoad must run first to set Module.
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

namespace Krug55955ff7d862482b803ad90bce72b558 {
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript {
        private ScriptDescriptor Client;
        private ScriptModule Module;
        private BoundValue _Value;
        private BoundValue _Value1;
        private BoundValue _Value2;

        public bool Value {
            // A null field means the argument is unbound. It then reads as the AsBoolean of a
            // fresh Boolean-typed AttributeValue, so no NullReferenceException is thrown.
            get { return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; }
        }

        public bool Value1 {
            get { return _Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean; }
        }

        public bool Value2 {
            get { return _Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean; }
            // When the output is unbound the write is dropped, and the caller gets no error.
            set { if(_Value2 != null) _Value2.SetValue(new AttributeValue(value)); }
        }

        public void _KrugScriptLoad( ScriptModule module ) {
            Module = module;
            // This cast sits outside any try block, so a client of another type aborts loading
            // with an InvalidCastException.
            Client = (ScriptDescriptor) module.Client;

            _Value = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new global::System.Guid("a1b0a706-1dde-431f-831a-050eb77e3260") );
            _Value1 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new global::System.Guid("a4d7e85e-890c-4dab-9186-f38578613fd1") );
            _Value2 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue( new global::System.Guid("c2fd0176-e5c1-422f-9af1-aa8aa7ec9022") );

            // Only arguments marked IsStartScript get the callback, and a null bound value is
            // skipped even when marked. _Stop repeats the same test so that each Advise is matched
            // by an Unadvise.
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("a1b0a706-1dde-431f-831a-050eb77e3260")).IsStartScript && !(_Value == null) ) _Value.Advise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("a4d7e85e-890c-4dab-9186-f38578613fd1")).IsStartScript && !(_Value1 == null) ) _Value1.Advise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("c2fd0176-e5c1-422f-9af1-aa8aa7ec9022")).IsStartScript && !(_Value2 == null) ) _Value2.Advise( this );

            _StartUserCode();
        }

        public void _Stop() {
            // User code stops before the callbacks are removed, which is the reverse of the load
            // order.
            _StopUserCode();

            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("a1b0a706-1dde-431f-831a-050eb77e3260")).IsStartScript && !(_Value == null) ) _Value.Unadvise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("a4d7e85e-890c-4dab-9186-f38578613fd1")).IsStartScript && !(_Value1 == null) ) _Value1.Unadvise( this );
            if( Module.ArgumentEngine.GetArgument( new global::System.Guid("c2fd0176-e5c1-422f-9af1-aa8aa7ec9022")).IsStartScript && !(_Value2 == null) ) _Value2.Unadvise( this );
        }

        private void _StartUserCode() {
            // Starting user code execution here.
            try { 

            
		    } catch (System.Exception e) {
			    Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
		    }

		}

		private void _StopUserCode() {
            // Stopping user code execution here.
            try { 
		    } catch (System.Exception e) {
			    Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
		    }
        }
				


        public void OnAttributeChanged( BoundValue sender ) {
            try {
                // Example: Value true and Value1 false gives Value2 = true, and only both false
                // gives false. When Value is already true, Value1 is not read.
                if (Value || Value1) {
                    Value2 = true;
                } else {
                    Value2 = false;
                }

            } catch (Exception e) {
                // Read or write failures are logged as warnings and swallowed, so the notifying
                // BoundValue never sees the exception.
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    }
}
