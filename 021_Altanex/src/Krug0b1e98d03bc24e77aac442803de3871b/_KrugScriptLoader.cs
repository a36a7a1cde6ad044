/*
 * Drives one boolean output from two boolean inputs: on each change notification,
 * OnAttributeChanged writes the logical OR of Value and Value1 into Value2. The host calls
 * _KrugScriptLoad first, which resolves the three bound values by argument GUID and subscribes to
 * those whose argument is a start-script argument. _Stop reverses this: it runs the stop hook,
 * then drops the same subscriptions.
 */
using System;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.ObjectModel.ScriptManaging;
using Krug.Tools.Scripting.Arguments;
using System.Runtime.InteropServices;
using System.Timers;

namespace Krug0b1e98d03bc24e77aac442803de3871b
{
    /// <summary>
    /// MarshalByRefObject lets the host in another application domain call this instance through a
    /// proxy. IValueChangedCallback is the interface that Advise(this) registers for change
    /// notifications.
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
                // An unbound input reads as the value of a new Boolean AttributeValue instead of
                // throwing, so the OR can still be computed.
                return this._Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : this._Value.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value1;
        public bool Value1
        {
            get
            {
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
                // If the output is unbound, the assignment is dropped silently.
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
            // Each cast throws InvalidCastException if the engine is another kind, and nothing in
            // this method catches it.
            this._Value = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("7e0fb0cf-de00-461e-9a2e-a9b48964ac96"));
            this._Value1 = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("7e5c08e5-d8da-43ae-ad77-a8437709cdc2"));
            this._Value2 = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("f48479ee-a052-4331-80b0-83ba2b7f3cc2"));
            // Only start-script arguments with a bound value get a subscription. Any other input
            // never raises OnAttributeChanged, but it is still read when a subscribed value
            // changes.
            if (this.Module.ArgumentEngine.GetArgument(new Guid("7e0fb0cf-de00-461e-9a2e-a9b48964ac96")).IsStartScript && (object)this._Value != null)
            {
                this._Value.Advise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("7e5c08e5-d8da-43ae-ad77-a8437709cdc2")).IsStartScript && (object)this._Value1 != null)
            {
                this._Value1.Advise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("f48479ee-a052-4331-80b0-83ba2b7f3cc2")).IsStartScript && (object)this._Value2 != null)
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
            // The unsubscribe checks below repeat the load-time conditions, so only values that
            // were advised get unadvised.
            this._StopUserCode();
            if (this.Module.ArgumentEngine.GetArgument(new Guid("7e0fb0cf-de00-461e-9a2e-a9b48964ac96")).IsStartScript && (object)this._Value != null)
            {
                this._Value.Unadvise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("7e5c08e5-d8da-43ae-ad77-a8437709cdc2")).IsStartScript && (object)this._Value1 != null)
            {
                this._Value1.Unadvise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("f48479ee-a052-4331-80b0-83ba2b7f3cc2")).IsStartScript && (object)this._Value2 != null)
            {
                this._Value2.Unadvise(this);
            }
        }

        /// <summary>
        /// Exceptions thrown inside this hook are traced as warnings instead of failing the load.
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
        /// The sender is ignored and both inputs are re-read on every call. For example, Value true
        /// and Value1 false give Value2 true; both false give false.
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
                // A failure while reading or writing is logged and does not propagate to the
                // notifying bound value.
                Log.System.TraceData(TraceEventType.Warning, 0, (object)e); //Script exception
            }
        }
    }
}
