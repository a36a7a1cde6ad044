/*
 * Maps each reported change of a bound boolean Value to an alarm-service event for the current
 * bound Name: code 47 if Value is true, 48 if false. _KrugScriptLoad has to run before anything
 * else, resolving both bindings by argument id and subscribing this object. _Stop then cancels
 * those subscriptions. Exceptions from the hooks and the handler are logged as warnings.
 */
#pragma warning disable 1591

using System;

namespace Krug77a2602b38864227a4e23b78f7c47f0b
{
    
    
    /// <summary>
    /// As a MarshalByRefObject it can be called from another application domain through a proxy;
    /// Advise takes it as the IValueChangedCallback.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
    {
        
        
        private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        
        
        private Krug.Tools.Scripting.ScriptModule Module;
        
        
        /// <summary>
        /// Null before load, and also after it if no bound value matches the id; reads then return
        /// a value built from the type code alone.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Name;
        
        
        private Krug.Tools.Binding.BoundValue _Value;

        
        public string Name 
        {
            get
            {
                if(_Name == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.NAME).AsString;
                else
                    return _Name.GetValue().AsString;
            }
            // Writes are discarded while _Name is null.
            set
            {
                if(_Name != null)
                    _Name.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }

        
        public bool Value 
        {
            get
            {
                if(_Value == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }
        }
        
        #region Sentinel members
        
        
        /// <summary>
        /// The module is saved first because the next lines read its ArgumentEngine; that engine
        /// must be an ArgumentEngineWithBoundValues or the explicit cast throws
        /// InvalidCastException.
        /// </summary>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client = ((Krug.ObjectModel.ScriptManaging.ScriptDescriptor)(module.Client));
            
            _Name = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("75eb39a7-2023-4572-8180-e053296b80ef"));
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("1f458215-b2c1-44c5-872f-77e4b0d5b023"));
            
            #region Attribute callback advise loop
            
            // A binding is advised only if its argument has IsStartScript set and the binding was
            // found, so other bindings never invoke OnAttributeChanged.
            if(Module.ArgumentEngine.GetArgument(new Guid("75eb39a7-2023-4572-8180-e053296b80ef")).IsStartScript && _Name != null)
                _Name.Advise(this);
            
            if(Module.ArgumentEngine.GetArgument(new Guid("1f458215-b2c1-44c5-872f-77e4b0d5b023")).IsStartScript && _Value != null)
                _Value.Advise(this);
            #endregion
            _StartUserCode();
        }
        
        /// <summary>
        /// Reads the Module saved by _KrugScriptLoad and so must come after it; the stop hook runs
        /// first, then each load-time condition is re-evaluated before unadvising.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            
            #region Attribute callback unadvise loop
            
            if(Module.ArgumentEngine.GetArgument(new Guid("75eb39a7-2023-4572-8180-e053296b80ef")).IsStartScript && _Name != null)
                _Name.Unadvise(this);
            
            if(Module.ArgumentEngine.GetArgument(new Guid("1f458215-b2c1-44c5-872f-77e4b0d5b023")).IsStartScript && _Value != null)
                _Value.Unadvise(this);
            #endregion
        }
        #endregion

        #region User code
        
        private void _StartUserCode()
        {
            // An exception from this block is traced as a Warning with id 0 and swallowed, letting
            // the load complete.
            try
            {
            }
            catch (Exception e)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        
        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception e)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        #endregion

        #region Event hooksEvent hooks
        
        /// <summary>
        /// Handles a change from either subscribed binding without looking at sender, reading Value
        /// and Name at that moment. With Value true it sends 47, otherwise 48; if SendEvent throws,
        /// the exception is logged and the callback returns.
        /// </summary>
        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
        {
            try
            {
				if(Value)
				{
					Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client, Name, string.Empty, 47);
				}
				else
				{
					Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client, Name, string.Empty, 48);
				}
			}
            catch (Exception e)
            {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        #endregion
    }
}
