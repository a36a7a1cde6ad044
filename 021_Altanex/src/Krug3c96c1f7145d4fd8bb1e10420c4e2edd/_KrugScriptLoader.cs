/*
 * Keeps a boolean output equal to the OR of two boolean inputs. Loading resolves three bound
 * values by GUID, subscribes this object to those flagged as start-script arguments, and then runs
 * the start hook. Each change callback recomputes the output. _Stop runs the stop hook before
 * releasing the subscriptions, using the same conditions that created them.
 */
using System;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.ObjectModel.ScriptManaging;
using Krug.Tools.Scripting.Arguments;


namespace Krug3c96c1f7145d4fd8bb1e10420c4e2edd
{
    /// <summary>
    /// The host reaches this object by reference across the application domain boundary through
    /// MarshalByRefObject. It receives notifications as an IValueChangedCallback.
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
                // A missing binding yields the value of a fresh Boolean AttributeValue, so an
                // absent input does not throw.
                return this._Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : this._Value.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value1;
        public bool Value1
        {
            get
            {
                // The second input uses the same fallback.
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
                // With no output binding, writes do nothing.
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
            // The engine must be an ArgumentEngineWithBoundValues; otherwise the cast throws out
            // of this method.
            this._Value = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("c8edff3b-c405-44b5-b566-6b5a59051184"));
            this._Value1 = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("2605634d-4f1a-4d7e-937b-dcd4d991088c"));
            this._Value2 = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("53655c73-c621-485f-b111-11cd5b299ec7"));
            // A subscription is made only when the argument is a start-script argument and its
            // bound value exists. Other inputs are read but never trigger a recompute.
            if (this.Module.ArgumentEngine.GetArgument(new Guid("c8edff3b-c405-44b5-b566-6b5a59051184")).IsStartScript && (object)this._Value != null)
            {
                this._Value.Advise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("2605634d-4f1a-4d7e-937b-dcd4d991088c")).IsStartScript && (object)this._Value1 != null)
            {
                this._Value1.Advise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("53655c73-c621-485f-b111-11cd5b299ec7")).IsStartScript && (object)this._Value2 != null)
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
            // The stop hook runs while the subscriptions are still active.
            this._StopUserCode();
            // This repeats the load condition exactly, so Unadvise pairs with the earlier Advise.
            if (this.Module.ArgumentEngine.GetArgument(new Guid("c8edff3b-c405-44b5-b566-6b5a59051184")).IsStartScript && (object)this._Value != null)
            {
                this._Value.Unadvise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("2605634d-4f1a-4d7e-937b-dcd4d991088c")).IsStartScript && (object)this._Value1 != null)
            {
                this._Value1.Unadvise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("53655c73-c621-485f-b111-11cd5b299ec7")).IsStartScript && (object)this._Value2 != null)
            {
                this._Value2.Unadvise(this);
            }
        }

        /// <summary>
        /// Any exception raised here is traced as a warning rather than reaching the host.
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
        /// The result does not depend on which value changed, because both inputs are read again.
        /// For example, false and true give true; false and false give false.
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
                // Read or write failures are logged as warnings and not rethrown.
                Log.System.TraceData(TraceEventType.Warning, 0, (object)e); //Script exception
            }
        }
    }
}
