// Is executed when script is loaded
// Also use this for defining variables or user's functions on the base of system variables and functions

using System;
using Krug.ObjectModel;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.Configuration;
using Krug.ObjectModel.Custom;
using Krug.ObjectModel.Automatization;
using Krug.ObjectModel.Communication.Specific;
using Krug.ObjectModel.Connectivity;
using Krug.ObjectModel.Devices;
using Krug.ObjectModel.Trends;
using Krug.ObjectModel.Alarms;
using Krug.ObjectModel.Protocols.Exchanging.Specific;
using Krug.ObjectModel.Protocols.Exchanging.Values;
using Krug.ObjectModel.UserLogging;
using Krug.ObjectModel.Core;
using Krug.Tools;
using Krug.Tools.Config;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Scripting;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Windows.Forms;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.MSQLDataProtocolFrontEndCommunications;

namespace Kruge7790e0a71aa4d9bbc1408518fe78245 // system namespace for this script, don't change it
{
    /// <summary>
    /// The class derives from MarshalByRefObject, so a caller in another AppDomain reaches it
    /// through a proxy instead of a copy. Every bound value it subscribes to passes this same
    /// object to Advise, so OnAttributeChanged is the one callback for all of them.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        /// <summary>
        /// Cast from module.Client during _KrugScriptLoad. No other code in this class reads it.
        /// </summary>
        ScriptDescriptor Client;
        /// <summary>
        /// Kept so that _Stop can query the same ArgumentEngine again. _Stop therefore needs
        /// _KrugScriptLoad to have run first; otherwise Module is null and the first GetArgument
        /// call throws NullReferenceException.
        /// </summary>
        ScriptModule Module;
        /// <summary>
        /// Backs the read-only Value property. Like every _ValueN field, it stays null when the
        /// engine's GetBoundValue gives no bound value for its Guid, and each property and
        /// subscription below checks for that null.
        /// </summary>
        BoundValue _Value;
        BoundValue _Value1;
        BoundValue _Value2;
        BoundValue _Value3;
        BoundValue _Value4;
        BoundValue _Value5;
        BoundValue _Value6;
        BoundValue _Value7;
        BoundValue _Value8;
        BoundValue _Value9;
        BoundValue _Value10;
        BoundValue _Value11;
        BoundValue _Value12;
        BoundValue _Value13;
        BoundValue _Value14;
        BoundValue _Value15;
        BoundValue _Value16;
        BoundValue _Value17;
        /// <summary>
        /// Value has only a getter, so the script can read this argument but never write it. An
        /// unbound field does not throw. The getter instead returns the AsBoolean of a newly
        /// created Boolean-typed AttributeValue.
        /// </summary>
        public bool Value { get { return _Value != null ? _Value.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } }
        /// <summary>
        /// Value1 to Value17 all follow this pattern. The getter reads through the binding and has
        /// the same fallback as Value. The setter wraps the bool in a new AttributeValue and calls
        /// SetValue only when the field is bound, so a write to an unbound argument is dropped
        /// without error.
        /// </summary>
        public bool Value1 { get { return _Value1 != null ? _Value1.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value1 != null)) _Value1.SetValue(new AttributeValue(value)); } }
        public bool Value2 { get { return _Value2 != null ? _Value2.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value2 != null)) _Value2.SetValue(new AttributeValue(value)); } }
        public bool Value3 { get { return _Value3 != null ? _Value3.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value3 != null)) _Value3.SetValue(new AttributeValue(value)); } }
        public bool Value4 { get { return _Value4 != null ? _Value4.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value4 != null)) _Value4.SetValue(new AttributeValue(value)); } }
        public bool Value5 { get { return _Value5 != null ? _Value5.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value5 != null)) _Value5.SetValue(new AttributeValue(value)); } }
        public bool Value6 { get { return _Value6 != null ? _Value6.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value6 != null)) _Value6.SetValue(new AttributeValue(value)); } }
        public bool Value7 { get { return _Value7 != null ? _Value7.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value7 != null)) _Value7.SetValue(new AttributeValue(value)); } }
        public bool Value8 { get { return _Value8 != null ? _Value8.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value8 != null)) _Value8.SetValue(new AttributeValue(value)); } }
        public bool Value9 { get { return _Value9 != null ? _Value9.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value9 != null)) _Value9.SetValue(new AttributeValue(value)); } }
        public bool Value10 { get { return _Value10 != null ? _Value10.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value10 != null)) _Value10.SetValue(new AttributeValue(value)); } }
        public bool Value11 { get { return _Value11 != null ? _Value11.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value11 != null)) _Value11.SetValue(new AttributeValue(value)); } }
        public bool Value12 { get { return _Value12 != null ? _Value12.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value12 != null)) _Value12.SetValue(new AttributeValue(value)); } }
        public bool Value13 { get { return _Value13 != null ? _Value13.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value13 != null)) _Value13.SetValue(new AttributeValue(value)); } }
        public bool Value14 { get { return _Value14 != null ? _Value14.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value14 != null)) _Value14.SetValue(new AttributeValue(value)); } }
        public bool Value15 { get { return _Value15 != null ? _Value15.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value15 != null)) _Value15.SetValue(new AttributeValue(value)); } }
        public bool Value16 { get { return _Value16 != null ? _Value16.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value16 != null)) _Value16.SetValue(new AttributeValue(value)); } }
        public bool Value17 { get { return _Value17 != null ? _Value17.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; } set { if ((_Value17 != null)) _Value17.SetValue(new AttributeValue(value)); } }

        /// <summary>
        /// The load order matters. Module comes first because every lookup goes through its
        /// ArgumentEngine. Next come all eighteen bound values, then the subscriptions, and last
        /// the user start code, so the user code finds every field already resolved. If the engine
        /// is not an ArgumentEngineWithBoundValues, the explicit cast throws InvalidCastException
        /// and nothing after it runs.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            this.Module = module;
            Client = (ScriptDescriptor)(module.Client);
            // Each Guid ties exactly one field to one script argument. The same literal appears
            // again in the IsStartScript checks here and in _Stop, so renaming or swapping an
            // argument means editing all three places together.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("a85cd593-32cb-43da-a702-94dde38da74c"));
            _Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("3da123a1-6f55-4b9c-bc71-3f01b8574fb3"));
            _Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("0e5c2dec-d6a9-4383-bc0f-760fb7c18b10"));
            _Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("33ad12f2-2325-43d4-8df4-9f6f63f1f66a"));
            _Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("c56f1f02-2320-40cf-a04e-aeefe3c6f833"));
            _Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("57a3936c-b4c6-4a6d-a039-4ef4934a212f"));
            _Value6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("e0d513f6-d2de-48f7-b19d-69bc16db65b5"));
            _Value7 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("7e0aaae0-c7a9-4114-9734-a7b3430eb719"));
            _Value8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("0af2003a-5820-4e77-84bd-87dc571a1f3f"));
            _Value9 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("9e358bf5-094d-4bb0-b9b1-6f2dcebcae6d"));
            _Value10 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("3a2226bd-fc3f-4775-aefd-b140607fb837"));
            _Value11 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("898e3d1e-cc8e-4fe7-9af4-3543f97a2ead"));
            _Value12 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("7706a4b6-400e-46c2-bdfc-3b489e615cbf"));
            _Value13 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("e6ed6200-e243-4df0-9256-2dde470f52f9"));
            _Value14 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("cc3a439b-5924-41cb-9799-a0a364eac0ef"));
            _Value15 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("9f421014-0813-402f-8134-64e0b05efaf2"));
            _Value16 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("beef73f5-e766-46cf-bb9f-9f2f4a6c94e5"));
            _Value17 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("d290d60e-f68e-4437-b104-c5c21887c744"));
            // A value is subscribed only when its argument has IsStartScript set and the binding
            // was found. Arguments without that flag can still be read and written through their
            // properties, but their changes never reach OnAttributeChanged.
            if ((Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript == true) && (_Value != null))
                _Value.Advise(this);
            // Same test as for _Value. If Value1 is subscribed, the writes OnAttributeChanged
            // makes to it go back into a value this object is itself advised on.
            if ((Module.ArgumentEngine.GetArgument(new Guid("3da123a1-6f55-4b9c-bc71-3f01b8574fb3")).IsStartScript == true) && (_Value1 != null))
                _Value1.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("0e5c2dec-d6a9-4383-bc0f-760fb7c18b10")).IsStartScript == true) && (_Value2 != null))
                _Value2.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("33ad12f2-2325-43d4-8df4-9f6f63f1f66a")).IsStartScript == true) && (_Value3 != null))
                _Value3.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("c56f1f02-2320-40cf-a04e-aeefe3c6f833")).IsStartScript == true) && (_Value4 != null))
                _Value4.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("57a3936c-b4c6-4a6d-a039-4ef4934a212f")).IsStartScript == true) && (_Value5 != null))
                _Value5.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("e0d513f6-d2de-48f7-b19d-69bc16db65b5")).IsStartScript == true) && (_Value6 != null))
                _Value6.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("7e0aaae0-c7a9-4114-9734-a7b3430eb719")).IsStartScript == true) && (_Value7 != null))
                _Value7.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("0af2003a-5820-4e77-84bd-87dc571a1f3f")).IsStartScript == true) && (_Value8 != null))
                _Value8.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("9e358bf5-094d-4bb0-b9b1-6f2dcebcae6d")).IsStartScript == true) && (_Value9 != null))
                _Value9.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("3a2226bd-fc3f-4775-aefd-b140607fb837")).IsStartScript == true) && (_Value10 != null))
                _Value10.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("898e3d1e-cc8e-4fe7-9af4-3543f97a2ead")).IsStartScript == true) && (_Value11 != null))
                _Value11.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("7706a4b6-400e-46c2-bdfc-3b489e615cbf")).IsStartScript == true) && (_Value12 != null))
                _Value12.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("e6ed6200-e243-4df0-9256-2dde470f52f9")).IsStartScript == true) && (_Value13 != null))
                _Value13.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("cc3a439b-5924-41cb-9799-a0a364eac0ef")).IsStartScript == true) && (_Value14 != null))
                _Value14.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("9f421014-0813-402f-8134-64e0b05efaf2")).IsStartScript == true) && (_Value15 != null))
                _Value15.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("beef73f5-e766-46cf-bb9f-9f2f4a6c94e5")).IsStartScript == true) && (_Value16 != null))
                _Value16.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("d290d60e-f68e-4437-b104-c5c21887c744")).IsStartScript == true) && (_Value17 != null))
                _Value17.Advise(this);
            // This runs after every Advise call above. Any subscribed value can therefore already
            // raise OnAttributeChanged while or after the start code runs.
            _StartUserCode();
        }

        /// <summary>
        /// Teardown runs in the reverse order of load: user stop code first, then removal of
        /// subscriptions. _StopUserCode catches its own exceptions, so a failure there does not
        /// prevent the Unadvise calls below.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();

            // Unadvise is guarded by the same IsStartScript and null tests as the matching Advise
            // in _KrugScriptLoad. This way it targets only values that load subscribed, provided
            // the flags read the same both times.
            if ((Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript == true) && (_Value != null))
                _Value.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("3da123a1-6f55-4b9c-bc71-3f01b8574fb3")).IsStartScript == true) && (_Value1 != null))
                _Value1.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("0e5c2dec-d6a9-4383-bc0f-760fb7c18b10")).IsStartScript == true) && (_Value2 != null))
                _Value2.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("33ad12f2-2325-43d4-8df4-9f6f63f1f66a")).IsStartScript == true) && (_Value3 != null))
                _Value3.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("c56f1f02-2320-40cf-a04e-aeefe3c6f833")).IsStartScript == true) && (_Value4 != null))
                _Value4.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("57a3936c-b4c6-4a6d-a039-4ef4934a212f")).IsStartScript == true) && (_Value5 != null))
                _Value5.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("e0d513f6-d2de-48f7-b19d-69bc16db65b5")).IsStartScript == true) && (_Value6 != null))
                _Value6.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("7e0aaae0-c7a9-4114-9734-a7b3430eb719")).IsStartScript == true) && (_Value7 != null))
                _Value7.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("0af2003a-5820-4e77-84bd-87dc571a1f3f")).IsStartScript == true) && (_Value8 != null))
                _Value8.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("9e358bf5-094d-4bb0-b9b1-6f2dcebcae6d")).IsStartScript == true) && (_Value9 != null))
                _Value9.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("3a2226bd-fc3f-4775-aefd-b140607fb837")).IsStartScript == true) && (_Value10 != null))
                _Value10.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("898e3d1e-cc8e-4fe7-9af4-3543f97a2ead")).IsStartScript == true) && (_Value11 != null))
                _Value11.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("7706a4b6-400e-46c2-bdfc-3b489e615cbf")).IsStartScript == true) && (_Value12 != null))
                _Value12.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("e6ed6200-e243-4df0-9256-2dde470f52f9")).IsStartScript == true) && (_Value13 != null))
                _Value13.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("cc3a439b-5924-41cb-9799-a0a364eac0ef")).IsStartScript == true) && (_Value14 != null))
                _Value14.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("9f421014-0813-402f-8134-64e0b05efaf2")).IsStartScript == true) && (_Value15 != null))
                _Value15.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new Guid("beef73f5-e766-46cf-bb9f-9f2f4a6c94e5")).IsStartScript == true) && (_Value16 != null))
                _Value16.Unadvise(this);
            // This is the last subscription removed. Once _Stop returns, no Unadvise-guarded value
            // still holds this object as a callback.
            if ((Module.ArgumentEngine.GetArgument(new Guid("d290d60e-f68e-4437-b104-c5c21887c744")).IsStartScript == true) && (_Value17 != null))
                _Value17.Unadvise(this);
        }


        /// <summary>
        /// This hook is for code that should run once at load, after all bindings and subscriptions
        /// exist. Anything thrown inside the try is written to Log.System as a Warning with event
        /// id 0 and not rethrown, so _KrugScriptLoad still returns normally.
        /// </summary>
        void _StartUserCode()
        {
            try
            {
            }
            catch (Exception ex)
            {
                // The exception object itself is passed as the trace data. The log entry carries
                // its details without the method formatting a message.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// This is the stop-time counterpart of _StartUserCode and is called before any Unadvise.
        /// Code placed here can still read and write every bound property because the bindings are
        /// untouched at that point.
        /// </summary>
        void _StopUserCode()
        {
            try
            {
            }
            catch (Exception ex)
            {
                // Logged the same way as start failures, as a Warning with id 0. The exception
                // does not propagate, and _Stop continues with the unsubscription.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        /// <summary>
        /// This is the IValueChangedCallback handler for every subscribed value. It ignores sender,
        /// so a change on any of them has the same effect: Value1 through Value17 are all set to
        /// false. Value itself is never written because it has no setter.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // The writes go through the property setters, so unbound outputs are skipped
                // quietly. All seventeen assignments share one try. If, say, the SetValue for
                // Value5 throws, then Value6 to Value17 are not written on that call and keep
                // their previous values until the next change arrives.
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
                // Value17 is the last output reset. Because the sequence is fixed, later outputs
                // are the ones left unwritten when an earlier write fails.
                Value17 = false;

            }
            catch (Exception ex)
            {
                // A failed reset is only logged as a Warning with id 0. The callback returns
                // normally to the binding that invoked it, and no retry happens until another
                // change arrives.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
    }
}
