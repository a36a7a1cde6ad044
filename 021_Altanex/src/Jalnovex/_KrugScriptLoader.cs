/*
 * Keeps an output boolean argument equal to the OR of two input arguments. Loading binds three
 * arguments by GUID and subscribes this object to each one flagged start-script. Every change
 * callback then rereads both inputs and writes the result. _Stop removes the same subscriptions
 * using the Module stored at load.
 */
using System;
using Krug.Tools.Scripting;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Logging;
namespace Jalnovex
{
public sealed class _KrugScriptLoader : System.MarshalByRefObject, IValueChangedCallback, IStandartScript
{

        /// <summary>
        /// Cast from module.Client at load; the cast throws InvalidCastException if the host
        /// supplies another type.
        /// </summary>
        private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Binding.BoundValue _Value;
        private Krug.Tools.Binding.BoundValue _Value1;
        private Krug.Tools.Binding.BoundValue _Value2;
        

        public bool Value
        {
            get
            {
                // An unbound input reads as the default of a new Boolean AttributeValue rather
                // than throwing.
                if (_Value == null) return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean; else
                return _Value.GetValue().AsBoolean;
            }
        }

        public bool Value1
        {
            get
            {
                if (_Value1 == null) return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean; else
                return _Value1.GetValue().AsBoolean;
            }
        }

        public bool Value2
        {
            get
            {
                if (_Value2 == null) return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean; else
                return _Value2.GetValue().AsBoolean;
            }
            set
            {
                // Writes are dropped when the output is unbound, so the callback then changes
                // nothing.
                if (_Value2 != null) _Value2.SetValue(new AttributeValue(value));
            }

        }

        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;

            // Each GUID here reappears in the Advise and Unadvise tests below, so changing one
            // means changing all three places.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d974bcbc-809d-4a44-915c-a61d9fbd5aad"));
            _Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("8e19f48a-700b-4409-b296-bd66e5527089"));
            _Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("dada0e2a-25b2-4b8e-a9f5-a08121226340"));

            // Only arguments flagged IsStartScript that are actually bound get this object as
            // their change callback; an input without the flag does not trigger a recompute.
            if ((Module.ArgumentEngine.GetArgument(new Guid("d974bcbc-809d-4a44-915c-a61d9fbd5aad")).IsStartScript) && (_Value != null)) _Value.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("8e19f48a-700b-4409-b296-bd66e5527089")).IsStartScript) && (_Value1 != null)) _Value1.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("dada0e2a-25b2-4b8e-a9f5-a08121226340")).IsStartScript) && (_Value2 != null)) _Value2.Advise(this);
            _StartUserCode();
        }

        public void _Stop()
        {
            // User code is stopped before unsubscribing, which reverses load: load subscribes
            // first and starts user code last.
            _StopUserCode();
            if ((Module.ArgumentEngine.GetArgument(new Guid("d974bcbc-809d-4a44-915c-a61d9fbd5aad")).IsStartScript) && (_Value != null)) _Value.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("8e19f48a-700b-4409-b296-bd66e5527089")).IsStartScript) && (_Value1 != null)) _Value1.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("dada0e2a-25b2-4b8e-a9f5-a08121226340")).IsStartScript) && (_Value2 != null)) _Value2.Unadvise(this);
        }


        private void _StartUserCode() 
        {
        try
            {

            }
            catch (Exception _e)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, _e);
            }

        }

        private void _StopUserCode() 
        {
        try
            {

            }
            catch (Exception _e)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, _e);
            }
        }

        /// <summary>
        /// The sender is not examined, so every callback rereads both inputs whichever one changed.
        /// </summary>
        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
        {
            try
            {
    // Example: Value false and Value1 true gives true; both false gives false.
    if (Value || Value1)
    {
      Value2 = true;
    }
    else
    {
      Value2 = false;
    }			}
            catch (Exception _e)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, _e);
            }
        }
} }
