/*
 * Latches a bound boolean output, Value5, to true whenever any of five bound boolean inputs, Value
 * through Value4, reads true when a change is reported; nothing here ever writes false.
 * _KrugScriptLoad stores the module, resolves all six bindings by argument id and subscribes this
 * object to each one whose argument is flagged IsStartScript. _Stop runs the stop hook and then
 * unsubscribes under the same conditions. Exceptions in the hooks and in the handler are logged as
 * warnings instead of being thrown.
 */
#pragma warning disable 1591

using System;

namespace Krug0646b8c9b1f14fa18fdd75ac8c73efd3
{
    
    
    /// <summary>
    /// MarshalByRefObject lets a host in another application domain reach this object through a
    /// proxy; it passes itself to Advise as the IValueChangedCallback for every subscribed binding.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
    {
        
        
        private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        
        
        private Krug.Tools.Scripting.ScriptModule Module;
        
        
        /// <summary>
        /// _Value through _Value4 feed the handler's condition. Each is null until load, and stays
        /// null if the engine has no bound value for its id.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value;

        
        private Krug.Tools.Binding.BoundValue _Value1;

        
        private Krug.Tools.Binding.BoundValue _Value2;

        
        private Krug.Tools.Binding.BoundValue _Value3;

        
        private Krug.Tools.Binding.BoundValue _Value4;
        
        
        /// <summary>
        /// _Value5 is the only binding this class writes, yet it is resolved and possibly
        /// subscribed exactly like the inputs.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value5;

        
        /// <summary>
        /// A missing binding reads as the AsBoolean of a value built from the Boolean type code
        /// alone instead of throwing; Value1 to Value5 below follow the same rule.
        /// </summary>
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

        
        public bool Value1 
        {
            get
            {
                if(_Value1 == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value1.GetValue().AsBoolean;
            }
        }

        
        public bool Value2 
        {
            get
            {
                if(_Value2 == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value2.GetValue().AsBoolean;
            }
        }

        
        public bool Value3 
        {
            get
            {
                if(_Value3 == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value3.GetValue().AsBoolean;
            }
        }

        
        public bool Value4 
        {
            get
            {
                if(_Value4 == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value4.GetValue().AsBoolean;
            }
        }
        
        
        public bool Value5 
        {
            get
            {
                if(_Value5 == null)
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value5.GetValue().AsBoolean;
            }
            // Only Value5 has a setter; a write is dropped when _Value5 was not resolved.
            set
            {
                if(_Value5 != null)
                    _Value5.SetValue(new Krug.Tools.AttributeValue(value));
            }
        }
        
        #region Sentinel members
        
        
        /// <summary>
        /// Module must be stored before the lookups, which read its ArgumentEngine; that engine
        /// must be an ArgumentEngineWithBoundValues or the explicit cast throws
        /// InvalidCastException.
        /// </summary>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            Client = ((Krug.ObjectModel.ScriptManaging.ScriptDescriptor)(module.Client));
            
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("e4955685-e65e-4427-91fe-350cbea6ce0e"));
            _Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("e7a9f0da-c3e6-4fa1-8339-4f53d03bec25"));
            _Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("47097c27-e3c8-4fa5-9674-62a9726423c5"));
            _Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("8e14eff6-4e60-430d-9920-ec785391d229"));
            _Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("cb41d711-4390-42cf-98d2-9ac39d08280b"));
            _Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("3335089e-bb89-4c7e-905e-bd3132d8acf9"));
            
            #region Attribute callback advise loop
            
            // Each binding is subscribed only when its argument is flagged IsStartScript and the
            // binding exists, so unflagged inputs change nothing until another subscribed binding
            // reports.
            if(Module.ArgumentEngine.GetArgument(new Guid("e4955685-e65e-4427-91fe-350cbea6ce0e")).IsStartScript && _Value != null)
                _Value.Advise(this);
            
            if(Module.ArgumentEngine.GetArgument(new Guid("e7a9f0da-c3e6-4fa1-8339-4f53d03bec25")).IsStartScript && _Value1 != null)
                _Value1.Advise(this);
            
            if(Module.ArgumentEngine.GetArgument(new Guid("47097c27-e3c8-4fa5-9674-62a9726423c5")).IsStartScript && _Value2 != null)
                _Value2.Advise(this);
            
            if(Module.ArgumentEngine.GetArgument(new Guid("8e14eff6-4e60-430d-9920-ec785391d229")).IsStartScript && _Value3 != null)
                _Value3.Advise(this);
            
            if(Module.ArgumentEngine.GetArgument(new Guid("cb41d711-4390-42cf-98d2-9ac39d08280b")).IsStartScript && _Value4 != null)
                _Value4.Advise(this);
            
            if(Module.ArgumentEngine.GetArgument(new Guid("3335089e-bb89-4c7e-905e-bd3132d8acf9")).IsStartScript && _Value5 != null)
                _Value5.Advise(this);
            #endregion
            // The start hook runs only after all six subscription checks are done.
            _StartUserCode();
        }
        
        /// <summary>
        /// Depends on Module from _KrugScriptLoad, so it is only valid after a load; the stop hook
        /// runs first, then the same six load-time checks decide which bindings to unadvise.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            
            #region Attribute callback unadvise loop
            
            if(Module.ArgumentEngine.GetArgument(new Guid("e4955685-e65e-4427-91fe-350cbea6ce0e")).IsStartScript && _Value != null)
                _Value.Unadvise(this);
            
            if(Module.ArgumentEngine.GetArgument(new Guid("e7a9f0da-c3e6-4fa1-8339-4f53d03bec25")).IsStartScript && _Value1 != null)
                _Value1.Unadvise(this);
            
            if(Module.ArgumentEngine.GetArgument(new Guid("47097c27-e3c8-4fa5-9674-62a9726423c5")).IsStartScript && _Value2 != null)
                _Value2.Unadvise(this);
            
            if(Module.ArgumentEngine.GetArgument(new Guid("8e14eff6-4e60-430d-9920-ec785391d229")).IsStartScript && _Value3 != null)
                _Value3.Unadvise(this);
            
            if(Module.ArgumentEngine.GetArgument(new Guid("cb41d711-4390-42cf-98d2-9ac39d08280b")).IsStartScript && _Value4 != null)
                _Value4.Unadvise(this);
            
            if(Module.ArgumentEngine.GetArgument(new Guid("3335089e-bb89-4c7e-905e-bd3132d8acf9")).IsStartScript && _Value5 != null)
                _Value5.Unadvise(this);
            #endregion
        }
        #endregion

        #region User code
        
        private void _StartUserCode()
        {
            // Anything thrown by code in this block is traced as a Warning with id 0 and
            // swallowed, so loading still completes.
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
            // Same handling for the stop hook, so the unsubscribe steps still run.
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
        /// Runs for a change on any subscribed binding, including _Value5 when it is subscribed.
        /// Sender is ignored and every input is read afresh, so the outcome never depends on which
        /// binding changed.
        /// </summary>
        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
        {
            try
            {
				// This is De Morgan's form of Value || Value1 || Value2 || Value3 || Value4.
				// Example: Value and Value1 read false and Value2 reads true, so the inner AND is
				// false, its negation true, and Value5 is written true. With all five false,
				// nothing is written.
				if(!(!Value && !Value1 && !Value2 && !Value3 && !Value4))
				{
					// This class only ever writes true, so it never clears the latch itself.
					Value5 = true;
				}
			}
            catch (Exception e)
            {
                // A failure while reading an input or writing Value5 is logged as a warning and
                // the callback returns normally.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        #endregion
    }
}
