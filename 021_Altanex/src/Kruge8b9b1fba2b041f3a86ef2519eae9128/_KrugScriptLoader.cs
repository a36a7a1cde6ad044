/*
 * Sets a boolean output, Value4, to the OR of four boolean inputs: Value through Value3. The host
 * calls _KrugScriptLoad first, which resolves five bound values by argument GUID, subscribes this
 * object to each one whose argument is a start-script argument, and then runs the start hook.
 * Every change notification recomputes the OR from fresh reads of all four inputs. _Stop runs the
 * stop hook, then unsubscribes under the same five conditions, so each Advise made at load has a
 * matching Unadvise.
 */
using System;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.ObjectModel.ScriptManaging;
using Krug.Tools.Scripting.Arguments;


namespace Kruge8b9b1fba2b041f3a86ef2519eae9128
{
    /// <summary>
    /// Through MarshalByRefObject the host's application domain holds a proxy to this instance, and
    /// IValueChangedCallback is what Advise(this) registers.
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
                // If the input is unbound, the getter returns the value of a new Boolean
                // AttributeValue instead of throwing, so one missing input does not stop the OR.
                return this._Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : this._Value.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value1;
        public bool Value1
        {
            get
            {
                // The second input uses the same null fallback.
                return this._Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : this._Value1.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value2;
        public bool Value2
        {
            get
            {
                // The third input has a getter only, so this script never writes it.
                return this._Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : this._Value2.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value3;
        public bool Value3
        {
            get
            {
                // The fourth input has the same fallback and is also read-only here.
                return this._Value3 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : this._Value3.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value4;
        public bool Value4
        {
            get
            {
                return this._Value4 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : this._Value4.GetValue().AsBoolean;
            }
            // Value4 is the only input or output with a setter, which makes it the single output.
            set
            {
                // With no binding, the write is dropped silently, and OnAttributeChanged completes
                // without error.
                if ((object)this._Value4 != null)
                {
                    this._Value4.SetValue(new AttributeValue(value));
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
            // All five casts throw InvalidCastException if the engine is not
            // ArgumentEngineWithBoundValues, and the exception leaves this method uncaught.
            this._Value = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("5299d43e-bbb1-45df-8192-f0570510fa3e"));
            this._Value1 = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("2a6d2663-32bb-4ccd-bc84-92afde754623"));
            this._Value2 = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("7ad71bd9-3180-4022-b076-09cb73579584"));
            this._Value3 = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("030d015a-93b3-48c1-8bc4-de0ccdd8ee40"));
            this._Value4 = ((ArgumentEngineWithBoundValues)this.Module.ArgumentEngine).GetBoundValue(new Guid("2be3c4fb-7715-4512-bd4c-12a0c6727ca6"));
            // Only start-script arguments with an existing binding are advised. A non-start input
            // is still read, but only when an advised value changes.
            if (this.Module.ArgumentEngine.GetArgument(new Guid("5299d43e-bbb1-45df-8192-f0570510fa3e")).IsStartScript && (object)this._Value != null)
            {
                this._Value.Advise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("2a6d2663-32bb-4ccd-bc84-92afde754623")).IsStartScript && (object)this._Value1 != null)
            {
                this._Value1.Advise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("7ad71bd9-3180-4022-b076-09cb73579584")).IsStartScript && (object)this._Value2 != null)
            {
                this._Value2.Advise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("030d015a-93b3-48c1-8bc4-de0ccdd8ee40")).IsStartScript && (object)this._Value3 != null)
            {
                this._Value3.Advise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("2be3c4fb-7715-4512-bd4c-12a0c6727ca6")).IsStartScript && (object)this._Value4 != null)
            {
                this._Value4.Advise(this);
            }

            // The start hook runs only after all subscriptions are in place.
            this._StartUserCode();
        }

        /// <summary>
        /// Void to _Stop script execution.
        /// </summary>
        public void _Stop()
        {
            // The stop hook runs while notifications can still arrive, before any Unadvise.
            this._StopUserCode();
            // This repeats the exact load test, so only values that were advised are unadvised.
            if (this.Module.ArgumentEngine.GetArgument(new Guid("5299d43e-bbb1-45df-8192-f0570510fa3e")).IsStartScript && (object)this._Value != null)
            {
                this._Value.Unadvise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("2a6d2663-32bb-4ccd-bc84-92afde754623")).IsStartScript && (object)this._Value1 != null)
            {
                this._Value1.Unadvise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("7ad71bd9-3180-4022-b076-09cb73579584")).IsStartScript && (object)this._Value2 != null)
            {
                this._Value2.Unadvise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("030d015a-93b3-48c1-8bc4-de0ccdd8ee40")).IsStartScript && (object)this._Value3 != null)
            {
                this._Value3.Unadvise(this);
            }
            if (this.Module.ArgumentEngine.GetArgument(new Guid("2be3c4fb-7715-4512-bd4c-12a0c6727ca6")).IsStartScript && (object)this._Value4 != null)
            {
                this._Value4.Unadvise(this);
            }
        }

        /// <summary>
        /// An exception here is traced as a warning and does not fail the load.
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
        /// <summary>
        /// An exception here is traced as a warning; _Stop then continues to unsubscribe.
        /// </summary>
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
        /// The sender is ignored, and all four inputs are re-read on each call. For example, inputs
        /// false, false, true, false give Value4 true; all false give Value4 false. Because ||
        /// short-circuits, reading stops at the first true input.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                if (this.Value || this.Value1 || this.Value2 || this.Value3)
                    this.Value4 = true;
                else
                    this.Value4 = false;
            }
            catch (Exception e)
            {
                // A read or write failure is logged as a warning and not rethrown to the notifier.
                Log.System.TraceData(TraceEventType.Warning, 0, (object)e); //Script exception
            }
        }
    }
}
