/*
 * Sets an output boolean argument to the OR of two input arguments. Loading binds three arguments
 * by GUID and registers this object for changes on each one flagged start-script. Each change
 * recomputes the output from both inputs. _Stop undoes those registrations through the Module
 * saved at load.
 */
using System;
using Krug.Tools.Scripting;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Logging;
namespace Tordalia
{
public sealed class _KrugScriptLoader : System.MarshalByRefObject, IValueChangedCallback, IStandartScript
{

        /// <summary>
        /// Cast from module.Client at load; the cast throws InvalidCastException if the host object
        /// is of another type.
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
                // If the input has no binding, this gives the default of a fresh Boolean
                // AttributeValue instead of throwing.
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
                // When the output has no binding, the assignment is ignored.
                if (_Value2 != null) _Value2.SetValue(new AttributeValue(value));
            }

        }

        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;

            // The engine is cast to ArgumentEngineWithBoundValues for every lookup; the same three
            // GUIDs recur in the Advise and Unadvise lines and must stay in step with these.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d785e2be-2589-4310-b7b0-94e96ea03b05"));
            _Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5911d3c1-844a-4735-9db2-85a2fbf001d8"));
            _Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9a2a8c42-d93b-4851-8132-2ba4bb7b8bf5"));

            // An argument not flagged IsStartScript, or not bound, is never watched, so changes to
            // it alone do not update the output.
            if ((Module.ArgumentEngine.GetArgument(new Guid("d785e2be-2589-4310-b7b0-94e96ea03b05")).IsStartScript) && (_Value != null)) _Value.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("5911d3c1-844a-4735-9db2-85a2fbf001d8")).IsStartScript) && (_Value1 != null)) _Value1.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("9a2a8c42-d93b-4851-8132-2ba4bb7b8bf5")).IsStartScript) && (_Value2 != null)) _Value2.Advise(this);
            _StartUserCode();
        }

        public void _Stop()
        {
            // Stops user code first, then unregisters with the same flag and null tests as load,
            // so only the callbacks that were added are removed.
            _StopUserCode();
            if ((Module.ArgumentEngine.GetArgument(new Guid("d785e2be-2589-4310-b7b0-94e96ea03b05")).IsStartScript) && (_Value != null)) _Value.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("5911d3c1-844a-4735-9db2-85a2fbf001d8")).IsStartScript) && (_Value1 != null)) _Value1.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("9a2a8c42-d93b-4851-8132-2ba4bb7b8bf5")).IsStartScript) && (_Value2 != null)) _Value2.Unadvise(this);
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
        /// The sender is ignored; both inputs are read fresh on each call.
        /// </summary>
        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
        {
            try
            {
    // Example: Value true and Value1 false writes true; both false writes false. The OR stops
    // reading at the first true input.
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
