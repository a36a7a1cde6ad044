/*
 * Keeps a third Boolean argument equal to the logical OR of two other Boolean arguments. On load
 * the script fetches bound values for three argument ids. It subscribes to every value whose
 * argument is marked as a start-script argument, and _Stop removes those subscriptions under the
 * same tests. Each change notification rereads both inputs and writes their OR to the third value,
 * so the output follows whichever input moved. The start and stop hooks contain no user code
 * beyond logging an exception.
 */
using System;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.ObjectModel;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel.ScriptManaging;
using Krug.Tools.Scripting.FunctionBlocks;
using Krug.ObjectModel.FunctionBlocks;




namespace Talvotix
{
    // { EndOfUsingNamespace }

    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
    {

        ScriptDescriptor Client;
        ScriptModule Module;
        BoundValue _Value;
        public bool Value { 
            get 
            {
                // An unbound input falls back to the Boolean default of a freshly made
                // AttributeValue, so reading it never throws.
                return (_Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean);
            } 
        }
        BoundValue _Value1;
        public bool Value1 { 
            get 
            {
                return (_Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean);
            } 
        }
        BoundValue _Value2;
        public bool Value2 { 
            get 
            {
                return (_Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean);
            } 
                // When no bound value exists for the output, the setter does nothing and reports
                // no error.
                set 
            {
                if(_Value2 != null)
                    _Value2.SetValue(new AttributeValue(value));
            } 
        }

        /// <summary>
        /// All three bound values are in place before the first Advise, so an early notification
        /// can already read both inputs.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (ScriptDescriptor)module.Client;
            // Each of these may come back null, and every later access checks for it.
            _Value = Module.ArgumentEngine.GetBoundValue(new Guid("8cd901b5-f169-4120-a98b-7010963080d3"));
            _Value1 = Module.ArgumentEngine.GetBoundValue(new Guid("30991e3f-8d00-4ef7-b4bf-e5bf302b4ec1"));
            _Value2 = Module.ArgumentEngine.GetBoundValue(new Guid("08914e07-e064-4402-9856-7fac6b79f477"));
            if(Module.ArgumentEngine.GetArgument(new Guid("8cd901b5-f169-4120-a98b-7010963080d3")).IsStartScript && _Value != null)
                _Value.Advise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("30991e3f-8d00-4ef7-b4bf-e5bf302b4ec1")).IsStartScript && _Value1 != null)
                _Value1.Advise(this);
            // When the output's argument is a start-script argument too, this object also listens
            // to Value2, and its own writes may re-enter OnAttributeChanged.
            if(Module.ArgumentEngine.GetArgument(new Guid("08914e07-e064-4402-9856-7fac6b79f477")).IsStartScript && _Value2 != null)
                _Value2.Advise(this);
            _StartUserCode();
        }

        public void _Stop()
        {
            // The user stop hook runs first. Each Unadvise uses the same test as the matching
            // Advise, so the two stay paired.
            _StopUserCode();
            if(Module.ArgumentEngine.GetArgument(new Guid("8cd901b5-f169-4120-a98b-7010963080d3")).IsStartScript && _Value != null)
                _Value.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("30991e3f-8d00-4ef7-b4bf-e5bf302b4ec1")).IsStartScript && _Value1 != null)
                _Value1.Unadvise(this);
            if(Module.ArgumentEngine.GetArgument(new Guid("08914e07-e064-4402-9856-7fac6b79f477")).IsStartScript && _Value2 != null)
                _Value2.Unadvise(this);
        }

        /// <summary>
        /// Функция выполняется при включении сценария системы.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
                // { StartScript }

            }
            catch(Exception x)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, x);
            }
        }
        /// <summary>
        /// Функция выполняется при выключении сценария системы.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
                // { StopScript }

            }
            catch(Exception x)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, x);
            }
        }


        /// <summary>
        /// The sender is ignored. Both inputs are reread on every notification.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // { Body }
                if(Value || Value1)
                {
                    // Example: both inputs true give true, and only both false give false.
                    Value2 = true;
                }
                else
                {
                    Value2 = false;
                }

            }
            catch(Exception x)
            {
                // Read or write failures are logged as warnings and are not passed on to the
                // caller.
                Log.System.TraceData(TraceEventType.Warning, 0, x);
            }
        }
    }

}
