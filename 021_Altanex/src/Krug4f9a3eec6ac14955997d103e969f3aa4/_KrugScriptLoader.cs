/*
 * Binds one read-only and seventeen writable Boolean values of a script module, each looked up by
 * a fixed GUID, and resets the writable ones whenever a watched value changes. _KrugScriptLoad
 * runs first. It resolves every bound value through the module's argument engine, subscribes this
 * object to change notifications for arguments flagged IsStartScript, and then runs the start
 * hook. Each notification lands in OnAttributeChanged, which writes false to Value1 through
 * Value17 no matter which value fired. _Stop runs the stop hook and then drops subscriptions under
 * the same test, so the fields filled at load are shared state for every later call.
 */
namespace Krug4f9a3eec6ac14955997d103e969f3aa4
{
    using System;
    using System.Diagnostics;
    using Krug.ObjectModel;
    using Krug.ObjectModel.ScriptManaging;
    using StringSplitOptions = Krug.Tools.StringSplitOptions;
    using Krug.Tools;
    using Krug.Tools.Scripting;
    using Krug.Tools.Scripting.Arguments;
    using Krug.Tools.Scripting.Logging;
    using Krug.Tools.Math;
    using Krug.Tools.Computing;
    using Krug.Tools.Diagnostic;
    using Krug.Tools.Library;
    using Krug.Tools.Logging;
    using Krug.Tools.Security;
    using Krug.Tools.Binding;
    using AttributeAccess = Krug.ObjectModel.AttributeAccess;

    /// <summary>
    /// Implements IValueChangedCallback so bound values can call back into OnAttributeChanged. It
    /// derives from MarshalByRefObject so callers in another application domain get a proxy to this
    /// instance rather than a copy.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        /// <summary>
        /// Script descriptor taken from the module's Client during load; it stays null until
        /// _KrugScriptLoad runs.
        /// </summary>
        private ScriptDescriptor Client;
        /// <summary>
        /// Module passed to _KrugScriptLoad; every later argument lookup goes through its
        /// ArgumentEngine, so _Stop depends on it being set first.
        /// </summary>
        private ScriptModule Module;
        /// <summary>
        /// One slot per GUID resolved in _KrugScriptLoad. A slot stays null when the engine gives
        /// back no bound value, and every property and Advise line below tests for that null before
        /// touching it.
        /// </summary>
        private BoundValue _Value = null, _Value1 = null, _Value2 = null, _Value3 = null, _Value4 = null, _Value5 = null, _Value6 = null, _Value7 = null, _Value8 = null, _Value9 = null, _Value10 = null, _Value11 = null, _Value12 = null, _Value13 = null, _Value14 = null, _Value15 = null, _Value16 = null, _Value17 = null;

        /// <summary>
        /// Has no setter, so OnAttributeChanged leaves this value untouched while resetting the
        /// other seventeen.
        /// </summary>
        public bool Value
        {
            get
            {
                // When the slot is unbound the getter returns AsBoolean of a freshly built Boolean
                // AttributeValue, so a read before load or for an unresolved GUID yields that type
                // default instead of throwing.
                return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean;
            }
        }

        public bool Value1
        {
            get
            {
                // Same fallback as Value: an unbound slot reads as the default of a new Boolean
                // AttributeValue.
                return _Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean;
            }
            set
            {
                // Writes to an unbound slot are dropped without error, so the reset in
                // OnAttributeChanged still runs through when some GUIDs did not resolve.
                if (_Value1 != null) _Value1.SetValue(new AttributeValue(value));
            }
        }

        /// <summary>
        /// Value2 to Value17 repeat this pattern exactly, each tied to its own slot. Adding a value
        /// needs a field, a property, a lookup line, an Advise line and an Unadvise line that all
        /// use the same GUID.
        /// </summary>
        public bool Value2
        {
            get
            {
                return _Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean;
            }
            set
            {
                if (_Value2 != null) _Value2.SetValue(new AttributeValue(value));
            }
        }

        public bool Value3
        {
            get
            {
                return _Value3 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value3.GetValue().AsBoolean;
            }
            set
            {
                if (_Value3 != null) _Value3.SetValue(new AttributeValue(value));
            }
        }

        public bool Value4
        {
            get
            {
                return _Value4 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value4.GetValue().AsBoolean;
            }
            set
            {
                if (_Value4 != null) _Value4.SetValue(new AttributeValue(value));
            }
        }

        public bool Value5
        {
            get
            {
                return _Value5 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value5.GetValue().AsBoolean;
            }
            set
            {
                if (_Value5 != null) _Value5.SetValue(new AttributeValue(value));
            }
        }

        public bool Value6
        {
            get
            {
                return _Value6 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value6.GetValue().AsBoolean;
            }
            set
            {
                if (_Value6 != null) _Value6.SetValue(new AttributeValue(value));
            }
        }

        public bool Value7
        {
            get
            {
                return _Value7 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value7.GetValue().AsBoolean;
            }
            set
            {
                if (_Value7 != null) _Value7.SetValue(new AttributeValue(value));
            }
        }

        public bool Value8
        {
            get
            {
                return _Value8 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value8.GetValue().AsBoolean;
            }
            set
            {
                if (_Value8 != null) _Value8.SetValue(new AttributeValue(value));
            }
        }

        public bool Value9
        {
            get
            {
                return _Value9 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value9.GetValue().AsBoolean;
            }
            set
            {
                if (_Value9 != null) _Value9.SetValue(new AttributeValue(value));
            }
        }

        public bool Value10
        {
            get
            {
                return _Value10 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value10.GetValue().AsBoolean;
            }
            set
            {
                if (_Value10 != null) _Value10.SetValue(new AttributeValue(value));
            }
        }

        public bool Value11
        {
            get
            {
                return _Value11 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value11.GetValue().AsBoolean;
            }
            set
            {
                if (_Value11 != null) _Value11.SetValue(new AttributeValue(value));
            }
        }

        public bool Value12
        {
            get
            {
                return _Value12 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value12.GetValue().AsBoolean;
            }
            set
            {
                if (_Value12 != null) _Value12.SetValue(new AttributeValue(value));
            }
        }

        public bool Value13
        {
            get
            {
                return _Value13 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value13.GetValue().AsBoolean;
            }
            set
            {
                if (_Value13 != null) _Value13.SetValue(new AttributeValue(value));
            }
        }

        public bool Value14
        {
            get
            {
                return _Value14 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value14.GetValue().AsBoolean;
            }
            set
            {
                if (_Value14 != null) _Value14.SetValue(new AttributeValue(value));
            }
        }

        public bool Value15
        {
            get
            {
                return _Value15 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value15.GetValue().AsBoolean;
            }
            set
            {
                if (_Value15 != null) _Value15.SetValue(new AttributeValue(value));
            }
        }

        public bool Value16
        {
            get
            {
                return _Value16 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value16.GetValue().AsBoolean;
            }
            set
            {
                if (_Value16 != null) _Value16.SetValue(new AttributeValue(value));
            }
        }

        public bool Value17
        {
            get
            {
                return _Value17 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value17.GetValue().AsBoolean;
            }
            set
            {
                if (_Value17 != null) _Value17.SetValue(new AttributeValue(value));
            }
        }

        /// <summary>
        /// Must run before _Stop, since it is the only place Module, Client and the eighteen slots
        /// are assigned.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            // Stored before the lookups because every line below reaches the engine through
            // Module.
            Module = module;
            // The explicit cast throws InvalidCastException if Client is a different type, which
            // ends the load before any value is bound.
            Client = (ScriptDescriptor)module.Client;
            // Each slot is filled by GUID from the engine cast to ArgumentEngineWithBoundValues.
            // The GUID here must match the one used for the same slot in its Advise and Unadvise
            // lines, or the IsStartScript check would be made against a different argument.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a85cd593-32cb-43da-a702-94dde38da74c"));
            _Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2b00c466-a1fa-432d-acb8-8dbe072eb44e"));
            _Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7754bd30-61fb-4e4c-818e-f1783606b162"));
            _Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c2e35d11-7a5a-4355-9a24-51ae934f29e5"));
            _Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("64ef9fce-49a3-425b-a0a0-7984b4d34322"));
            _Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("76a6747f-cefc-49a5-bf8b-84f2fc7b6a03"));
            _Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6dc57d00-2451-44c1-b37b-8ad5073ab61d"));
            _Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a37a2f00-4859-47fb-b2a8-60ba3184f34d"));
            _Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("66d2f056-02bf-492a-a3f4-95f96ed5d4b0"));
            _Value9 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ce481a1d-34f0-4019-ae37-1d27c27a3006"));
            _Value10 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b594497c-b6e3-4846-acb4-aee1723aecfd"));
            _Value11 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("19445da0-2c07-4881-a328-20be9cc56739"));
            _Value12 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d519ae05-c098-47b0-83ca-9fdadc450bc6"));
            _Value13 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("dd821730-317e-42f6-9bbb-8ec592acf47e"));
            _Value14 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d06ba90e-22af-41a1-8395-577e7f1b5f10"));
            _Value15 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b3b8354f-faa0-4a2a-8b81-2f8fbee3cc81"));
            _Value16 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d0dbfcf0-912f-40a8-abd2-ef6053cd79cb"));
            _Value17 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ef0857bb-346d-4ba6-b47d-337637548bcb"));
            // Subscribes only when the argument for that GUID reports IsStartScript and the slot
            // resolved. IsStartScript is read first, so GetArgument is called even for a slot that
            // came back null. For example, a value whose argument has IsStartScript false can
            // still be read and written through its property but never triggers
            // OnAttributeChanged.
            if (Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && _Value != null) _Value.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("2b00c466-a1fa-432d-acb8-8dbe072eb44e")).IsStartScript && _Value1 != null) _Value1.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("7754bd30-61fb-4e4c-818e-f1783606b162")).IsStartScript && _Value2 != null) _Value2.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("c2e35d11-7a5a-4355-9a24-51ae934f29e5")).IsStartScript && _Value3 != null) _Value3.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("64ef9fce-49a3-425b-a0a0-7984b4d34322")).IsStartScript && _Value4 != null) _Value4.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("76a6747f-cefc-49a5-bf8b-84f2fc7b6a03")).IsStartScript && _Value5 != null) _Value5.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("6dc57d00-2451-44c1-b37b-8ad5073ab61d")).IsStartScript && _Value6 != null) _Value6.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("a37a2f00-4859-47fb-b2a8-60ba3184f34d")).IsStartScript && _Value7 != null) _Value7.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("66d2f056-02bf-492a-a3f4-95f96ed5d4b0")).IsStartScript && _Value8 != null) _Value8.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("ce481a1d-34f0-4019-ae37-1d27c27a3006")).IsStartScript && _Value9 != null) _Value9.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("b594497c-b6e3-4846-acb4-aee1723aecfd")).IsStartScript && _Value10 != null) _Value10.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("19445da0-2c07-4881-a328-20be9cc56739")).IsStartScript && _Value11 != null) _Value11.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("d519ae05-c098-47b0-83ca-9fdadc450bc6")).IsStartScript && _Value12 != null) _Value12.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("dd821730-317e-42f6-9bbb-8ec592acf47e")).IsStartScript && _Value13 != null) _Value13.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("d06ba90e-22af-41a1-8395-577e7f1b5f10")).IsStartScript && _Value14 != null) _Value14.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("b3b8354f-faa0-4a2a-8b81-2f8fbee3cc81")).IsStartScript && _Value15 != null) _Value15.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("d0dbfcf0-912f-40a8-abd2-ef6053cd79cb")).IsStartScript && _Value16 != null) _Value16.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("ef0857bb-346d-4ba6-b47d-337637548bcb")).IsStartScript && _Value17 != null) _Value17.Advise(this);
            // The start hook runs last, so any code in it sees every slot resolved and every
            // subscription in place.
            _StartUserCode();
        }

        /// <summary>
        /// Assumes _KrugScriptLoad has run: Module is null otherwise, and the first ArgumentEngine
        /// access below throws NullReferenceException after the stop hook has already run.
        /// </summary>
        public void _Stop()
        {
            // The stop hook runs before any Unadvise, reversing the load order, so the
            // subscriptions are still live while it runs.
            _StopUserCode();
            // The IsStartScript test is evaluated again here rather than remembered from load, so
            // only values whose argument reports it at stop time are unsubscribed.
            if (Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && _Value != null) _Value.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("2b00c466-a1fa-432d-acb8-8dbe072eb44e")).IsStartScript && _Value1 != null) _Value1.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("7754bd30-61fb-4e4c-818e-f1783606b162")).IsStartScript && _Value2 != null) _Value2.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("c2e35d11-7a5a-4355-9a24-51ae934f29e5")).IsStartScript && _Value3 != null) _Value3.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("64ef9fce-49a3-425b-a0a0-7984b4d34322")).IsStartScript && _Value4 != null) _Value4.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("76a6747f-cefc-49a5-bf8b-84f2fc7b6a03")).IsStartScript && _Value5 != null) _Value5.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("6dc57d00-2451-44c1-b37b-8ad5073ab61d")).IsStartScript && _Value6 != null) _Value6.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("a37a2f00-4859-47fb-b2a8-60ba3184f34d")).IsStartScript && _Value7 != null) _Value7.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("66d2f056-02bf-492a-a3f4-95f96ed5d4b0")).IsStartScript && _Value8 != null) _Value8.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("ce481a1d-34f0-4019-ae37-1d27c27a3006")).IsStartScript && _Value9 != null) _Value9.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("b594497c-b6e3-4846-acb4-aee1723aecfd")).IsStartScript && _Value10 != null) _Value10.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("19445da0-2c07-4881-a328-20be9cc56739")).IsStartScript && _Value11 != null) _Value11.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("d519ae05-c098-47b0-83ca-9fdadc450bc6")).IsStartScript && _Value12 != null) _Value12.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("dd821730-317e-42f6-9bbb-8ec592acf47e")).IsStartScript && _Value13 != null) _Value13.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("d06ba90e-22af-41a1-8395-577e7f1b5f10")).IsStartScript && _Value14 != null) _Value14.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("b3b8354f-faa0-4a2a-8b81-2f8fbee3cc81")).IsStartScript && _Value15 != null) _Value15.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("d0dbfcf0-912f-40a8-abd2-ef6053cd79cb")).IsStartScript && _Value16 != null) _Value16.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("ef0857bb-346d-4ba6-b47d-337637548bcb")).IsStartScript && _Value17 != null) _Value17.Unadvise(this);
        }

        /// <summary>
        /// Any exception raised inside the start hook is traced as a warning on Log.System with
        /// event id 0 and swallowed, so _KrugScriptLoad returns normally.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// Same guard for the stop hook: a failure is logged as a warning, and _Stop still goes on
        /// to unsubscribe.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// Change callback registered through Advise. The sender is never examined, so a change on
        /// any subscribed value, including the read-only Value, resets all seventeen writable
        /// values.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // Writes go through the property setters, so unbound slots are skipped and each
                // bound one receives a new Boolean AttributeValue holding false.
                Value1 = false;
                Value2 = false;
                Value3 = false;
                Value4 = false;
                Value5 = false;
                Value6 = false;
                Value7 = false;
                Value8 = false;
                Value9 = false;
                Value10 = false;
                Value11 = false;
                Value12 = false;
                Value13 = false;
                Value14 = false;
                Value15 = false;
                Value16 = false;
                Value17 = false;
            }
            catch (Exception ex)
            {
                // An exception from any SetValue stops the sequence at that value, leaving later
                // ones unchanged, and is traced as a warning rather than passed back to the
                // notifier. For example, if the write to Value5 throws, Value1 to Value4 are
                // already false while Value6 to Value17 keep their previous values.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// Parameterless and empty: every slot starts null, and the properties return their
        /// fallback until _KrugScriptLoad assigns them.
        /// </summary>
        public _KrugScriptLoader()
        {
        }
    }
}
