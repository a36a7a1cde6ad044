/*
 * Computes Value2 as Value OR Value1 whenever a subscribed bound value reports a change.
 * _KrugScriptLoad must run before any other member: it stores the module, resolves all three
 * bindings by GUID, advises only the start-script arguments, and finally invokes the start hook.
 * _Stop calls the stop hook, then unadvises under the same tests, so subscriptions made at load
 * are released.
 */
using System;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.ObjectModel.ScriptManaging;
using Krug.Tools.Scripting.Arguments;


namespace Krug867414333ddd4336b0023b82e57ec289
{
    /// <summary>
    /// Deriving from MarshalByRefObject means calls from the host's application domain go through a
    /// proxy to this instance. IValueChangedCallback supplies OnAttributeChanged.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        private ScriptDescriptor Client;
        private ScriptModule Module;
        private BoundValue _Value;
        public bool Value
        {
            get
            {
                // Unbound inputs return the value of a newly constructed Boolean AttributeValue
                // instead of failing.
                return this._Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : this._Value.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value1;
        public bool Value1
        {
            get
            {
                // Same fallback for the second input.
                return this._Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : this._Value1.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value2;
        public bool Value2
        {
            get
            {
                return this._Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : this._Value2.GetValue().AsBoolean;
            }
            set
            {
                // The output write is skipped when no binding was found.
                if ((object)this._Value2 != null)
                {
                    this._Value2.SetValue(new AttributeValue(value));
                }
            }
        }
        /// <summary>
        /// Void that is called by Krug EM after loading script into appdomain.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            this.Module = module;
            this.Client = (ScriptDescriptor)module.Client;
            // An engine that is not ArgumentEngineWithBoundValues makes this cast throw, and the
            // exception escapes the load.
            this._Value = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("8b5336ca-93eb-4915-83ea-553b015e8156"));
            this._Value1 = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("9c2940f9-a8b4-4999-bf8b-c527c498a75a"));
            this._Value2 = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("6774050f-9a3f-4fdc-88de-477b504fbf9d"));
            // The callback is registered only for start-script arguments with a non-null binding.
            // Non-start inputs still feed the OR, but they are read only when another value
            // changes.
            if (this.Module.ArgumentEngine.GetArgument(new Guid("8b5336ca-93eb-4915-83ea-553b015e8156")).IsStartScript && (object)this._Value != null)
            {
                this._Value.Advise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("9c2940f9-a8b4-4999-bf8b-c527c498a75a")).IsStartScript && (object)this._Value1 != null)
            {
                this._Value1.Advise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("6774050f-9a3f-4fdc-88de-477b504fbf9d")).IsStartScript && (object)this._Value2 != null)
            {
                this._Value2.Advise(this);
            }

            this._StartUserCode();
        }

        /// <summary>
        /// Void to _Stop script execution.
        /// </summary>
        public void _Stop()
        {
            // User stop code runs first, while notifications are still subscribed.
            this._StopUserCode();
            // Same test as at load, so exactly the advised values are unadvised.
            if (this.Module.ArgumentEngine.GetArgument(new Guid("8b5336ca-93eb-4915-83ea-553b015e8156")).IsStartScript && (object)this._Value != null)
            {
                this._Value.Unadvise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("9c2940f9-a8b4-4999-bf8b-c527c498a75a")).IsStartScript && (object)this._Value1 != null)
            {
                this._Value1.Unadvise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("6774050f-9a3f-4fdc-88de-477b504fbf9d")).IsStartScript && (object)this._Value2 != null)
            {
                this._Value2.Unadvise(this);
            }
        }

        /// <summary>
        /// Exceptions in this hook are traced as warnings and not rethrown to the host.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
            }
            catch (Exception e)
            {
               Log.System.TraceData(TraceEventType.Warning, 0, (object) e); //Script exception
            }
        }
        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception e)
            {
               Log.System.TraceData(TraceEventType.Warning, 0, (object) e); //Script exception
            }
        }

        /// <summary>
        /// The sender is ignored, so every notification yields the same result for the same inputs.
        /// For example, Value true and Value1 true give Value2 true.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
            if (this.Value || this.Value1)
                    this.Value2 = true;     
                else
                    this.Value2 = false;
            }
            catch (Exception e)
            {
                // Any failure is logged and does not propagate back to the notifying bound value.
                Log.System.TraceData(TraceEventType.Warning, 0, (object)e); //Script exception
            }
        }
    }
}
