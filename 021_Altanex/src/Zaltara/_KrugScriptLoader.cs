/*
 * Drives one bound Boolean output from the OR of eight bound Boolean inputs. _KrugScriptLoad keeps
 * the script module and fetches nine bound values by fixed GUID from the module's argument engine.
 * It subscribes this object to every value whose argument is marked IsStartScript, then runs the
 * start user hook. _Stop runs the stop user hook and removes those subscriptions. Between the two
 * calls, each change notification lands in OnAttributeChanged, which reads Value through Value7
 * and writes their OR to Value8, the only property with a setter.
 */
#pragma warning disable 20001
namespace Zaltara
{
    using System;
    using System.Diagnostics;
    
    using System.Runtime.CompilerServices;

    using Krug.Tools;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Binding;
    using Krug.Tools.Logging;
    using Krug.ObjectModel.ScriptManaging;

    /// <summary>
    /// Implements IValueChangedCallback so that Advise(this) can register the instance, and derives
    /// from MarshalByRefObject so that a host in another application domain calls it through a
    /// proxy instead of a copy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject,
        Krug.Tools.Binding.IValueChangedCallback,
        Krug.Tools.Scripting.IStandartScript
    {
        /// <summary>
        /// Both fields are set only in _KrugScriptLoad. Any member that uses Module before that
        /// call will throw.
        /// </summary>
        private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        private Krug.Tools.Scripting.ScriptModule Module;
	
        /// <summary>
        /// _Value to _Value7 are the inputs and _Value8 is the output; any of them is null when the
        /// engine returns no bound value for its GUID.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value, _Value1, _Value2, _Value3, _Value4, _Value5, _Value6, _Value7, _Value8;
        public System.Boolean Value
        {
            // A null binding yields the AsBoolean of a new Boolean AttributeValue, so a missing
            // input takes that default value instead of throwing.
            get { return _Value == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; }
        }
		
        public System.Boolean Value1
        {
            get { return _Value1 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean; }
        }
		
        public System.Boolean Value2
        {
            get { return _Value2 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean; }
        }
		
        public System.Boolean Value3
        {
            get { return _Value3 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value3.GetValue().AsBoolean; }
        }
		
        public System.Boolean Value4
        {
            get { return _Value4 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value4.GetValue().AsBoolean; }
        }
		
        public System.Boolean Value5
        {
            get { return _Value5 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value5.GetValue().AsBoolean; }
        }
		
        public System.Boolean Value6
        {
            get { return _Value6 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value6.GetValue().AsBoolean; }
        }
		
        public System.Boolean Value7
        {
            get { return _Value7 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value7.GetValue().AsBoolean; }
        }
		
        public System.Boolean Value8
        {
            get { return _Value8 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value8.GetValue().AsBoolean; }
            // A null binding makes the write a no-op, so the callback finishes without producing
            // any output.
            set { if(_Value8 != null) _Value8.SetValue(new AttributeValue(value)); }
        }
		
        public void _KrugScriptLoad(ScriptModule module)
        {
            this.Module = module;
            this.Client = ((ScriptDescriptor)(module.Client));
            // Each cast throws InvalidCastException unless the engine is an
            // ArgumentEngineWithBoundValues; a failure here leaves the remaining fields null and
            // makes no subscription.
            _Value = (((ArgumentEngineWithBoundValues)(Module.ArgumentEngine))).GetBoundValue(new Guid("35657f81-71d9-4415-bf09-0a4cb21b26a2"));
            _Value1 = (((ArgumentEngineWithBoundValues)(Module.ArgumentEngine))).GetBoundValue(new Guid("3f58c757-5a53-45cb-a341-91206aeeb7c1"));
            _Value2 = (((ArgumentEngineWithBoundValues)(Module.ArgumentEngine))).GetBoundValue(new Guid("5403b01e-55db-4edc-91f3-98c39c81f2c3"));
            _Value3 = (((ArgumentEngineWithBoundValues)(Module.ArgumentEngine))).GetBoundValue(new Guid("5c7aeb5a-7efd-403b-8261-cf1eca6b6d78"));
            _Value4 = (((ArgumentEngineWithBoundValues)(Module.ArgumentEngine))).GetBoundValue(new Guid("7b32ae0d-f548-49c2-80d2-cf3080423b58"));
            _Value5 = (((ArgumentEngineWithBoundValues)(Module.ArgumentEngine))).GetBoundValue(new Guid("76f52b33-8be7-4401-b978-ef22eb789b2d"));
            _Value6 = (((ArgumentEngineWithBoundValues)(Module.ArgumentEngine))).GetBoundValue(new Guid("6891c26b-e4a1-4f48-b17a-b0882eb7b385"));
            _Value7 = (((ArgumentEngineWithBoundValues)(Module.ArgumentEngine))).GetBoundValue(new Guid("6415ae6d-19e0-4839-8e54-c5367f2d5c3d"));
            _Value8 = (((ArgumentEngineWithBoundValues)(Module.ArgumentEngine))).GetBoundValue(new Guid("01e57e3e-5a0b-4c33-ba03-124ff7e75dda"));
            // Subscribing needs both the IsStartScript flag and a non-null binding; an input
            // without the flag still feeds the OR when it is read, but never triggers a
            // recalculation by itself.
            if(Module.ArgumentEngine.GetArgument(new Guid("35657f81-71d9-4415-bf09-0a4cb21b26a2")).IsStartScript && _Value != null) _Value.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("3f58c757-5a53-45cb-a341-91206aeeb7c1")).IsStartScript && _Value1 != null) _Value1.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("5403b01e-55db-4edc-91f3-98c39c81f2c3")).IsStartScript && _Value2 != null) _Value2.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("5c7aeb5a-7efd-403b-8261-cf1eca6b6d78")).IsStartScript && _Value3 != null) _Value3.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("7b32ae0d-f548-49c2-80d2-cf3080423b58")).IsStartScript && _Value4 != null) _Value4.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("76f52b33-8be7-4401-b978-ef22eb789b2d")).IsStartScript && _Value5 != null) _Value5.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("6891c26b-e4a1-4f48-b17a-b0882eb7b385")).IsStartScript && _Value6 != null) _Value6.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("6415ae6d-19e0-4839-8e54-c5367f2d5c3d")).IsStartScript && _Value7 != null) _Value7.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("01e57e3e-5a0b-4c33-ba03-124ff7e75dda")).IsStartScript && _Value8 != null) _Value8.Advise(this);
            // Runs after all subscriptions are in place, so a change can already call
            // OnAttributeChanged while the start user code executes.
            this._StartUserCode();
        }
	
        public void _Stop()
        {
            // User stop code runs while the subscriptions are still active, so it may overlap with
            // a late callback.
            this._StopUserCode();
            // These conditions must match those in _KrugScriptLoad exactly. Otherwise an
            // Unadvise would be paired with no Advise, or a subscription would be left behind.
            if(Module.ArgumentEngine.GetArgument(new Guid("35657f81-71d9-4415-bf09-0a4cb21b26a2")).IsStartScript && _Value != null) _Value.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("3f58c757-5a53-45cb-a341-91206aeeb7c1")).IsStartScript && _Value1 != null) _Value1.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("5403b01e-55db-4edc-91f3-98c39c81f2c3")).IsStartScript && _Value2 != null) _Value2.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("5c7aeb5a-7efd-403b-8261-cf1eca6b6d78")).IsStartScript && _Value3 != null) _Value3.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("7b32ae0d-f548-49c2-80d2-cf3080423b58")).IsStartScript && _Value4 != null) _Value4.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("76f52b33-8be7-4401-b978-ef22eb789b2d")).IsStartScript && _Value5 != null) _Value5.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("6891c26b-e4a1-4f48-b17a-b0882eb7b385")).IsStartScript && _Value6 != null) _Value6.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("6415ae6d-19e0-4839-8e54-c5367f2d5c3d")).IsStartScript && _Value7 != null) _Value7.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("01e57e3e-5a0b-4c33-ba03-124ff7e75dda")).IsStartScript && _Value8 != null) _Value8.Unadvise(this);
        }
        private void _StartUserCode()
        {
            try
            {
            }
            catch(System.Exception ex)
            {
                // The try body is empty, so nothing runs here now; anything added to it has its
                // exceptions traced as warnings with event id 0 and swallowed, which keeps the
                // load from failing.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
            finally
            {
            }
        }
        private void _StopUserCode()
        {
            try
            {
            }
            catch(System.Exception ex)
            {
                // Swallowing the exception here ensures that _Stop goes on to remove every
                // subscription even if the stop user code throws.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
            finally
            {
            }
        }
    

        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
        {
            try
            {
                // The || chain stops at the first true input, so the later getters and their
                // GetValue calls are skipped. Example: if only Value5 is true, the code reads
                // Value through Value5 and writes true; if all eight are false, it reads every
                // input and writes false.
                if (Value || Value1 || Value2 || Value3 || Value4 || Value5 || Value6 || Value7)
                {
                    Value8 = true;
                }
                else
                {
                    Value8 = false;
                }
            }
            catch(System.Exception ex)
            {
                // A failed read or write is traced as a warning and not rethrown, so the exception
                // never propagates to whoever raised the notification, and the next change
                // recomputes the output from all inputs.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    }

}
