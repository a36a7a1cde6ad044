/*
 * Sets the third of three bound Boolean values to the OR of the first two whenever a subscribed
 * binding reports a change. Loading caches the script module and resolves each binding by its
 * fixed GUID through the argument engine. It then advises this object on the bindings whose
 * argument is IsStartScript, and stopping unadvises them under identical conditions.
 * OnAttributeChanged is the only place that writes, and it does so through the Value2 setter.
 */
#pragma warning disable 20001
namespace Torbeza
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

    public sealed class _KrugScriptLoader : MarshalByRefObject,
        Krug.Tools.Binding.IValueChangedCallback,
        Krug.Tools.Scripting.IStandartScript
    {
        private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        private Krug.Tools.Scripting.ScriptModule Module;
	
        private Krug.Tools.Binding.BoundValue _Value, _Value1, _Value2;
        public System.Boolean Value
        {
            // Null here means the engine had no binding for the GUID; the getter then returns the
            // AsBoolean of a default Boolean AttributeValue.
            get { return _Value == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; }
        }
		
        public System.Boolean Value1
        {
            get { return _Value1 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean; }
        }
		
        public System.Boolean Value2
        {
            get { return _Value2 == null ? new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean; }
            // Writing to an absent binding does nothing and raises no error.
            set { if(_Value2 != null) _Value2.SetValue(new AttributeValue(value)); }
        }
		
        public void _KrugScriptLoad(ScriptModule module)
        {
            this.Module = module;
            this.Client = ((ScriptDescriptor)(module.Client));
            // Fails with InvalidCastException if the engine is not an
            // ArgumentEngineWithBoundValues, before any bound value is resolved.
            _Value = (((ArgumentEngineWithBoundValues)(Module.ArgumentEngine))).GetBoundValue(new Guid("5b3a4139-6716-40ab-bb1e-b8bedfca95b7"));
            _Value1 = (((ArgumentEngineWithBoundValues)(Module.ArgumentEngine))).GetBoundValue(new Guid("1b63ef5c-5aa3-41f5-89ed-ad8edd115296"));
            _Value2 = (((ArgumentEngineWithBoundValues)(Module.ArgumentEngine))).GetBoundValue(new Guid("f740b184-b7b6-404e-9c74-6a562fe0ef58"));
            // A binding is advised only when its argument is IsStartScript and the binding is
            // non-null; _Stop repeats the same test so that each Advise gets one Unadvise.
            if(Module.ArgumentEngine.GetArgument(new Guid("5b3a4139-6716-40ab-bb1e-b8bedfca95b7")).IsStartScript && _Value != null) _Value.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("1b63ef5c-5aa3-41f5-89ed-ad8edd115296")).IsStartScript && _Value1 != null) _Value1.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("f740b184-b7b6-404e-9c74-6a562fe0ef58")).IsStartScript && _Value2 != null) _Value2.Advise(this);
            this._StartUserCode();
        }
	
        /// <summary>
        /// Calling this before _KrugScriptLoad throws NullReferenceException because Module is
        /// still null.
        /// </summary>
        public void _Stop()
        {
            this._StopUserCode();
            if(Module.ArgumentEngine.GetArgument(new Guid("5b3a4139-6716-40ab-bb1e-b8bedfca95b7")).IsStartScript && _Value != null) _Value.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("1b63ef5c-5aa3-41f5-89ed-ad8edd115296")).IsStartScript && _Value1 != null) _Value1.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("f740b184-b7b6-404e-9c74-6a562fe0ef58")).IsStartScript && _Value2 != null) _Value2.Unadvise(this);
        }
        private void _StartUserCode()
        {
            try
            {
            }
            catch(System.Exception ex)
            {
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
                // Example: Value true and Value1 false writes true to Value2, and both false
                // writes false; Value1 is not read at all when Value is true.
                if (Value || Value1)
                {
                    Value2 = true;
                }
                else
                {
                    Value2 = false;
                }
            }
            catch(System.Exception ex)
            {
                // Exceptions from reading or writing a binding are traced as warnings and
                // swallowed, so the callback never throws back into the notifier.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    }

}
