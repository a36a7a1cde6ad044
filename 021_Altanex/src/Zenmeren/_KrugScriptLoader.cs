/*
 * Drives one output boolean argument to the OR of eight input arguments. Loading binds nine
 * arguments by GUID, the first eight as inputs and the ninth as the output, and subscribes this
 * object to each one flagged start-script. Every change callback rereads the inputs, evaluates the
 * combined condition and writes the output. _Stop removes the same subscriptions using the Module
 * saved at load, so it must follow _KrugScriptLoad.
 */
using System;
using Krug.Tools.Scripting;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Logging;
namespace Zenmeren
{
public sealed class _KrugScriptLoader : System.MarshalByRefObject, IValueChangedCallback, IStandartScript
{

        /// <summary>
        /// Cast from module.Client at load; the cast throws InvalidCastException if the host
        /// supplies another type.
        /// </summary>
        private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        private Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// _Value through _Value7 are read-only inputs; _Value8 is the only one with a setter and
        /// serves as the output.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value;
        private Krug.Tools.Binding.BoundValue _Value1;
        private Krug.Tools.Binding.BoundValue _Value2;
        private Krug.Tools.Binding.BoundValue _Value3;
        private Krug.Tools.Binding.BoundValue _Value4;
        private Krug.Tools.Binding.BoundValue _Value5;
        private Krug.Tools.Binding.BoundValue _Value6;
        private Krug.Tools.Binding.BoundValue _Value7;
        private Krug.Tools.Binding.BoundValue _Value8;
        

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
        }

        public bool Value3
        {
            get
            {
                if (_Value3 == null) return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean; else
                return _Value3.GetValue().AsBoolean;
            }
        }

        public bool Value4
        {
            get
            {
                if (_Value4 == null) return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean; else
                return _Value4.GetValue().AsBoolean;
            }
        }

        public bool Value5
        {
            get
            {
                if (_Value5 == null) return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean; else
                return _Value5.GetValue().AsBoolean;
            }
        }

        public bool Value6
        {
            get
            {
                if (_Value6 == null) return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean; else
                return _Value6.GetValue().AsBoolean;
            }
        }

        public bool Value7
        {
            get
            {
                if (_Value7 == null) return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean; else
                return _Value7.GetValue().AsBoolean;
            }
        }

        public bool Value8
        {
            get
            {
                if (_Value8 == null) return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean; else
                return _Value8.GetValue().AsBoolean;
            }
            set
            {
                // With no binding the write is skipped silently, so the callback computes a result
                // that goes nowhere.
                if (_Value8 != null) _Value8.SetValue(new AttributeValue(value));
            }

        }

        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;

            // The engine is cast to ArgumentEngineWithBoundValues on every call, so a different
            // engine type throws here before anything is subscribed. Each GUID also appears in the
            // matching Advise and Unadvise lines, and the three uses must stay identical or a
            // binding is subscribed but never unsubscribed.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("82d41b77-1f98-4c59-88a9-2e5eba18550d"));
            _Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b989d289-82bb-4118-81ef-23a0cdca0c3f"));
            _Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f1e7cf17-4025-45d9-b14a-7d31547eb58d"));
            _Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f2183fa5-822b-4ba6-9c41-868eb7d6c663"));
            _Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("8668eb16-c8d1-47e4-8a3c-b2a6c014e8fa"));
            _Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d47c5dcf-bc47-48aa-908c-800d6b7ccc37"));
            _Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("be72b966-4c59-4933-8e0b-97ccf7e50139"));
            _Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6ab43685-cb44-4b79-9880-7af97cf9d65b"));
            _Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("85647897-d635-4672-845c-276b90c4b239"));

            // An input without the IsStartScript flag never triggers a recompute, but its value is
            // still read whenever another argument changes.
            if ((Module.ArgumentEngine.GetArgument(new Guid("82d41b77-1f98-4c59-88a9-2e5eba18550d")).IsStartScript) && (_Value != null)) _Value.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("b989d289-82bb-4118-81ef-23a0cdca0c3f")).IsStartScript) && (_Value1 != null)) _Value1.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("f1e7cf17-4025-45d9-b14a-7d31547eb58d")).IsStartScript) && (_Value2 != null)) _Value2.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("f2183fa5-822b-4ba6-9c41-868eb7d6c663")).IsStartScript) && (_Value3 != null)) _Value3.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("8668eb16-c8d1-47e4-8a3c-b2a6c014e8fa")).IsStartScript) && (_Value4 != null)) _Value4.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("d47c5dcf-bc47-48aa-908c-800d6b7ccc37")).IsStartScript) && (_Value5 != null)) _Value5.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("be72b966-4c59-4933-8e0b-97ccf7e50139")).IsStartScript) && (_Value6 != null)) _Value6.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("6ab43685-cb44-4b79-9880-7af97cf9d65b")).IsStartScript) && (_Value7 != null)) _Value7.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("85647897-d635-4672-845c-276b90c4b239")).IsStartScript) && (_Value8 != null)) _Value8.Advise(this);
            _StartUserCode();
        }

        /// <summary>
        /// Stops user code before unsubscribing, which reverses the load order.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            if ((Module.ArgumentEngine.GetArgument(new Guid("82d41b77-1f98-4c59-88a9-2e5eba18550d")).IsStartScript) && (_Value != null)) _Value.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("b989d289-82bb-4118-81ef-23a0cdca0c3f")).IsStartScript) && (_Value1 != null)) _Value1.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("f1e7cf17-4025-45d9-b14a-7d31547eb58d")).IsStartScript) && (_Value2 != null)) _Value2.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("f2183fa5-822b-4ba6-9c41-868eb7d6c663")).IsStartScript) && (_Value3 != null)) _Value3.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("8668eb16-c8d1-47e4-8a3c-b2a6c014e8fa")).IsStartScript) && (_Value4 != null)) _Value4.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("d47c5dcf-bc47-48aa-908c-800d6b7ccc37")).IsStartScript) && (_Value5 != null)) _Value5.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("be72b966-4c59-4933-8e0b-97ccf7e50139")).IsStartScript) && (_Value6 != null)) _Value6.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("6ab43685-cb44-4b79-9880-7af97cf9d65b")).IsStartScript) && (_Value7 != null)) _Value7.Unadvise(this);
            // Uses the same IsStartScript and null tests as load, so Unadvise is called only on
            // bindings that were advised.
            if ((Module.ArgumentEngine.GetArgument(new Guid("85647897-d635-4672-845c-276b90c4b239")).IsStartScript) && (_Value8 != null)) _Value8.Unadvise(this);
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
        /// Called for a change in any subscribed argument. The sender is not examined, so all
        /// inputs are reread.
        /// </summary>
        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
        {
            try
            {
    // By De Morgan this equals Value || Value1 || ... || Value7, which is true when any input is
    // true. Example: with only Value5 true, the inner OR is true, its negation false, the && false
    // and the outer ! true, so Value8 is set. With all inputs false, the inner OR is false, both
    // negations true, the && true and the outer ! false, so Value8 is cleared. Reading stops at
    // the first true input, and Value7 is read only when the first seven are all false.
    if (!(!(Value || Value1 || Value2 || Value3 || Value4 || Value5 || Value6) && !Value7))
    {
      // Writes on every callback, even when the result matches the current output.
      Value8 = true;
    }
    else
    {
      Value8 = false;
    }			}
            catch (Exception _e)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, _e);
            }
        }
} }
