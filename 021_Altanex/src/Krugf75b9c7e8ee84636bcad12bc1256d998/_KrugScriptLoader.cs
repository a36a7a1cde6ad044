/*
 * Binds eighteen boolean values, looked up by fixed Guid keys through the script module's argument
 * engine, and keeps the module and its client descriptor for later calls. When loaded, it
 * subscribes itself for change notifications on each bound value whose argument is flagged
 * IsStartScript, then runs the start hook. Any notification from those subscriptions writes false
 * to the seventeen writable values. Stopping runs the stop hook first, then unsubscribes under the
 * same per-argument condition, so _KrugScriptLoad must run before _Stop or any property access
 * that needs the bindings.
 */
namespace Krugf75b9c7e8ee84636bcad12bc1256d998
{
    #region Using directives

    using System;
    using System.Diagnostics;
    using Krug.Tools;
    using Krug.Tools.Binding;
    using Krug.Tools.Logging;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Arguments;
    using Krug.ObjectModel;
    using Krug.ObjectModel.AlarmObjects;
    using Krug.ObjectModel.Assets;
    using Krug.ObjectModel.Data;
    using Krug.ObjectModel.Environment;
    using Krug.ObjectModel.Services;
    using Krug.ObjectModel.ScriptManaging;

    #endregion
    #region ScriptLoader
    /// <summary>
    /// Deriving from MarshalByRefObject means callers in another application domain get a proxy to
    /// this instance rather than a copy. The IValueChangedCallback implementation is what lets the
    /// loader pass itself to Advise and Unadvise, so OnAttributeChanged is the entry point for
    /// every subscribed change.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        #region Private member variables
        /// <summary>
        /// Set once in _KrugScriptLoad by casting module.Client to ScriptDescriptor.
        /// </summary>
        private ScriptDescriptor Client;
        /// <summary>
        /// Set first in _KrugScriptLoad; _Stop reads its ArgumentEngine again, so it must still be
        /// assigned when the script is stopped.
        /// </summary>
        private ScriptModule Module;
        /// <summary>
        /// May stay null if the argument engine returns no binding for its Guid; every property and
        /// every Advise or Unadvise call checks for null first.
        /// </summary>
        private BoundValue _Value;            
        /// <summary>
        /// _Value1 through _Value17 each back one writable property of the matching number, and
        /// each is looked up by its own Guid in _KrugScriptLoad.
        /// </summary>
        private BoundValue _Value1;            
        private BoundValue _Value2;            
        private BoundValue _Value3;            
        private BoundValue _Value4;            
        private BoundValue _Value5;            
        private BoundValue _Value6;            
        private BoundValue _Value7;            
        private BoundValue _Value8;            
        private BoundValue _Value9;            
        private BoundValue _Value10;            
        private BoundValue _Value11;            
        private BoundValue _Value12;            
        private BoundValue _Value13;            
        private BoundValue _Value14;            
        private BoundValue _Value15;            
        private BoundValue _Value16;            
        private BoundValue _Value17;            
        #endregion
        #region Properties

        /// <summary>
        /// Read-only view of _Value: it has no setter, so OnAttributeChanged's reset never touches
        /// it, though a change to it can still trigger that reset when it is subscribed.
        /// </summary>
        public bool Value
        {
            // When unbound, the getter does not throw; it returns AsBoolean of a freshly built
            // Boolean-typed AttributeValue, which is that type's default rather than a stored
            // value.
            get {return (this._Value != null) ? this._Value.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}            
        }
        /// <summary>
        /// Same pattern for Value1 through Value17: a read goes through the bound value, a write
        /// wraps the bool in a new AttributeValue and hands it to SetValue.
        /// </summary>
        public bool Value1
        {
            get {return (this._Value1 != null) ? this._Value1.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            // Writing while _Value1 is null is silently dropped, so setting this property before
            // loading, or when no binding exists for its Guid, has no effect and raises no error.
            set {if(this._Value1 != null) this._Value1.SetValue(new AttributeValue(value));}
        }
        public bool Value2
        {
            get {return (this._Value2 != null) ? this._Value2.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value2 != null) this._Value2.SetValue(new AttributeValue(value));}
        }
        public bool Value3
        {
            get {return (this._Value3 != null) ? this._Value3.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value3 != null) this._Value3.SetValue(new AttributeValue(value));}
        }
        public bool Value4
        {
            get {return (this._Value4 != null) ? this._Value4.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value4 != null) this._Value4.SetValue(new AttributeValue(value));}
        }
        public bool Value5
        {
            get {return (this._Value5 != null) ? this._Value5.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value5 != null) this._Value5.SetValue(new AttributeValue(value));}
        }
        public bool Value6
        {
            get {return (this._Value6 != null) ? this._Value6.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value6 != null) this._Value6.SetValue(new AttributeValue(value));}
        }
        public bool Value7
        {
            get {return (this._Value7 != null) ? this._Value7.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value7 != null) this._Value7.SetValue(new AttributeValue(value));}
        }
        public bool Value8
        {
            get {return (this._Value8 != null) ? this._Value8.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value8 != null) this._Value8.SetValue(new AttributeValue(value));}
        }
        public bool Value9
        {
            get {return (this._Value9 != null) ? this._Value9.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value9 != null) this._Value9.SetValue(new AttributeValue(value));}
        }
        public bool Value10
        {
            get {return (this._Value10 != null) ? this._Value10.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value10 != null) this._Value10.SetValue(new AttributeValue(value));}
        }
        public bool Value11
        {
            get {return (this._Value11 != null) ? this._Value11.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value11 != null) this._Value11.SetValue(new AttributeValue(value));}
        }
        public bool Value12
        {
            get {return (this._Value12 != null) ? this._Value12.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value12 != null) this._Value12.SetValue(new AttributeValue(value));}
        }
        public bool Value13
        {
            get {return (this._Value13 != null) ? this._Value13.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value13 != null) this._Value13.SetValue(new AttributeValue(value));}
        }
        public bool Value14
        {
            get {return (this._Value14 != null) ? this._Value14.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value14 != null) this._Value14.SetValue(new AttributeValue(value));}
        }
        public bool Value15
        {
            get {return (this._Value15 != null) ? this._Value15.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value15 != null) this._Value15.SetValue(new AttributeValue(value));}
        }
        public bool Value16
        {
            get {return (this._Value16 != null) ? this._Value16.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value16 != null) this._Value16.SetValue(new AttributeValue(value));}
        }
        public bool Value17
        {
            get {return (this._Value17 != null) ? this._Value17.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;}
            set {if(this._Value17 != null) this._Value17.SetValue(new AttributeValue(value));}
        }
        #endregion
        #region Methods
        /// <summary>
        /// Must be the first call on the instance: it stores the module, resolves all eighteen
        /// bindings, subscribes to the eligible ones, and only then runs the start hook. The
        /// bindings are all fetched before any subscription, so a notification arriving during
        /// subscription already finds every field assigned.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            this.Module = module;
            // A direct cast, so a Client of any other type throws InvalidCastException and stops
            // the load before any binding is resolved.
            this.Client = (ScriptDescriptor) module.Client;                    
            // Also a direct cast: the argument engine must be an ArgumentEngineWithBoundValues,
            // otherwise InvalidCastException ends the load with no fields bound. Each Guid here is
            // paired with the same Guid in the IsStartScript checks below and in _Stop, so
            // renumbering a field means changing all three places.
            this._Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a85cd593-32cb-43da-a702-94dde38da74c"));            
            this._Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("e319f8d2-c317-411e-8ca2-ab4a7be2bc9f"));            
            this._Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("eb588ec5-bbd8-41dd-8289-b2df8e540742"));            
            this._Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("3e974929-e098-4f12-9824-126be5efa91e"));            
            this._Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("af906d8b-b2f6-4dca-89bc-357aa53ae1b2"));            
            this._Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("132e4eaf-96ff-4ad1-8528-a7d5c16d77dd"));            
            this._Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("3dbaeabe-50e2-43ca-88d8-07d4caf8b2b4"));            
            this._Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9f368a64-e4e7-4ced-bf2d-4afed8d7b585"));            
            this._Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1e577315-62f5-4834-8171-7d478517f86a"));            
            this._Value9 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5834a811-6bca-4ee1-b02f-8d39db66e436"));            
            this._Value10 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d8b89274-08a6-421a-914a-62b52f49f53f"));            
            this._Value11 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("840d9f15-4065-4be2-af45-0fbadfaad43b"));            
            this._Value12 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("bc860667-03fc-464b-937b-5e7aa2cef296"));            
            this._Value13 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("92974120-7efc-4621-be12-6df2b0eaa004"));            
            this._Value14 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("44b8a470-0b1b-426b-847c-a32fea5f92c3"));            
            this._Value15 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("3dffcd2c-6ab9-4954-adbd-4eae90630aa3"));            
            this._Value16 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("581abb6b-ef0d-4f56-9930-7436bd8e441a"));            
            this._Value17 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("eedaa924-c0e6-47ff-a59f-57365adc0ab3"));            
            // A value is subscribed only when its argument is flagged IsStartScript and its
            // binding exists; for example, if only Value3's argument carries the flag, only
            // changes to _Value3 reach OnAttributeChanged, and changes to the other seventeen
            // values do not.
            if(this.Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && this._Value != null) this._Value.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("e319f8d2-c317-411e-8ca2-ab4a7be2bc9f")).IsStartScript && this._Value1 != null) this._Value1.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("eb588ec5-bbd8-41dd-8289-b2df8e540742")).IsStartScript && this._Value2 != null) this._Value2.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("3e974929-e098-4f12-9824-126be5efa91e")).IsStartScript && this._Value3 != null) this._Value3.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("af906d8b-b2f6-4dca-89bc-357aa53ae1b2")).IsStartScript && this._Value4 != null) this._Value4.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("132e4eaf-96ff-4ad1-8528-a7d5c16d77dd")).IsStartScript && this._Value5 != null) this._Value5.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("3dbaeabe-50e2-43ca-88d8-07d4caf8b2b4")).IsStartScript && this._Value6 != null) this._Value6.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("9f368a64-e4e7-4ced-bf2d-4afed8d7b585")).IsStartScript && this._Value7 != null) this._Value7.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("1e577315-62f5-4834-8171-7d478517f86a")).IsStartScript && this._Value8 != null) this._Value8.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("5834a811-6bca-4ee1-b02f-8d39db66e436")).IsStartScript && this._Value9 != null) this._Value9.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("d8b89274-08a6-421a-914a-62b52f49f53f")).IsStartScript && this._Value10 != null) this._Value10.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("840d9f15-4065-4be2-af45-0fbadfaad43b")).IsStartScript && this._Value11 != null) this._Value11.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("bc860667-03fc-464b-937b-5e7aa2cef296")).IsStartScript && this._Value12 != null) this._Value12.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("92974120-7efc-4621-be12-6df2b0eaa004")).IsStartScript && this._Value13 != null) this._Value13.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("44b8a470-0b1b-426b-847c-a32fea5f92c3")).IsStartScript && this._Value14 != null) this._Value14.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("3dffcd2c-6ab9-4954-adbd-4eae90630aa3")).IsStartScript && this._Value15 != null) this._Value15.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("581abb6b-ef0d-4f56-9930-7436bd8e441a")).IsStartScript && this._Value16 != null) this._Value16.Advise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("eedaa924-c0e6-47ff-a59f-57365adc0ab3")).IsStartScript && this._Value17 != null) this._Value17.Advise(this);            
            // Runs after binding and subscription, so code placed in the start hook can already
            // read and write every property through its binding.
            this._StartUserCode();
        }

        /// <summary>
        /// Counterpart of _KrugScriptLoad; because it reads this.Module, calling it on an instance
        /// that was never loaded throws NullReferenceException before anything is unsubscribed.
        /// </summary>
        public void _Stop()
        {
            // The stop hook runs while the subscriptions are still active, so a change arriving
            // during it can still reach OnAttributeChanged.
            this._StopUserCode();            
            // The IsStartScript test is evaluated again here rather than remembered from load, so
            // the set unsubscribed matches the set subscribed only while each argument's flag and
            // binding are unchanged since _KrugScriptLoad.
            if(this.Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && this._Value != null) this._Value.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("e319f8d2-c317-411e-8ca2-ab4a7be2bc9f")).IsStartScript && this._Value1 != null) this._Value1.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("eb588ec5-bbd8-41dd-8289-b2df8e540742")).IsStartScript && this._Value2 != null) this._Value2.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("3e974929-e098-4f12-9824-126be5efa91e")).IsStartScript && this._Value3 != null) this._Value3.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("af906d8b-b2f6-4dca-89bc-357aa53ae1b2")).IsStartScript && this._Value4 != null) this._Value4.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("132e4eaf-96ff-4ad1-8528-a7d5c16d77dd")).IsStartScript && this._Value5 != null) this._Value5.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("3dbaeabe-50e2-43ca-88d8-07d4caf8b2b4")).IsStartScript && this._Value6 != null) this._Value6.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("9f368a64-e4e7-4ced-bf2d-4afed8d7b585")).IsStartScript && this._Value7 != null) this._Value7.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("1e577315-62f5-4834-8171-7d478517f86a")).IsStartScript && this._Value8 != null) this._Value8.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("5834a811-6bca-4ee1-b02f-8d39db66e436")).IsStartScript && this._Value9 != null) this._Value9.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("d8b89274-08a6-421a-914a-62b52f49f53f")).IsStartScript && this._Value10 != null) this._Value10.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("840d9f15-4065-4be2-af45-0fbadfaad43b")).IsStartScript && this._Value11 != null) this._Value11.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("bc860667-03fc-464b-937b-5e7aa2cef296")).IsStartScript && this._Value12 != null) this._Value12.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("92974120-7efc-4621-be12-6df2b0eaa004")).IsStartScript && this._Value13 != null) this._Value13.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("44b8a470-0b1b-426b-847c-a32fea5f92c3")).IsStartScript && this._Value14 != null) this._Value14.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("3dffcd2c-6ab9-4954-adbd-4eae90630aa3")).IsStartScript && this._Value15 != null) this._Value15.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("581abb6b-ef0d-4f56-9930-7436bd8e441a")).IsStartScript && this._Value16 != null) this._Value16.Unadvise(this);            
            if(this.Module.ArgumentEngine.GetArgument(new Guid("eedaa924-c0e6-47ff-a59f-57365adc0ab3")).IsStartScript && this._Value17 != null) this._Value17.Unadvise(this);            
        }        
        /// <summary>
        /// Start hook called once at the end of _KrugScriptLoad.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
            
            }
            catch (Exception ex)
            {
                // An exception from the hook is traced as a warning with event id 0 and swallowed,
                // so _KrugScriptLoad returns normally even if the hook fails.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// Stop hook called at the start of _Stop, before any Unadvise.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
            
            }
            catch (Exception ex)
            {
                // As in the start hook, a failure is traced as a warning and not rethrown, so
                // _Stop still goes on to unsubscribe every value.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// The sender argument is not inspected: a change to any subscribed value, whichever it is,
        /// triggers the same reset of all seventeen writable values.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // The assignments run in order from Value1 to Value17 inside one try block, so an
                // exception stops the sequence where it occurs; for example, if the write to
                // Value5 throws, Value1 to Value4 are already false and Value6 to Value17 keep
                // their previous values.
                this.Value1 = false;
                this.Value2 = false;
                this.Value3 = false;
                this.Value4 = false;
                this.Value5 = false;
                this.Value6 = false;
                this.Value7 = false;
                this.Value8 = false;
                this.Value9 = false;
                this.Value10 = false;
                this.Value11 = false;
                this.Value12 = false;
                this.Value13 = false;
                this.Value14 = false;
                this.Value15 = false;
                this.Value16 = false;
                // Each write goes through the property setter, so a value that has no binding is
                // skipped rather than causing an error.
                this.Value17 = false;
            }
            catch (Exception ex)
            {
                // The exception is traced with the same warning level and event id as the hooks
                // and then dropped, so the notifying caller never sees it and a later change will
                // attempt the full reset again.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
        #endregion    
    }
    #endregion
}
