/*
 * Clears seventeen boolean bound values whenever a watched input changes. _KrugScriptLoad looks up
 * eighteen bindings by GUID from the module's argument engine. It then registers this object for
 * change callbacks on each binding whose argument is flagged IsStartScript, and _Stop unregisters
 * under the same conditions. Each callback writes false to Value1 through Value17 in turn; Value
 * is only read, never written. Module and the bindings are state set at load, so load must come
 * before _Stop and before any property access that should reach a binding.
 */
using Krug.ObjectModel.ScriptManaging;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using System;
using System.Diagnostics;

namespace Ralvotor
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript, IValueChangedCallback
    {
        /// <summary>
        /// Cast from module.Client during load. If the client is another type, the cast throws
        /// InvalidCastException and load stops before any binding is looked up.
        /// </summary>
        ScriptDescriptor Client;
        /// <summary>
        /// Kept from load; _Stop uses its ArgumentEngine to recheck each argument's IsStartScript
        /// flag before unadvising.
        /// </summary>
        ScriptModule Module;
        /// <summary>
        /// Bindings set once at load, one per argument GUID. Any of them can be null, and every
        /// property accessor and every Advise or Unadvise call checks for null first.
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
        /// Read-only here: without a binding it returns the AsBoolean of a new Boolean-typed
        /// AttributeValue. OnAttributeChanged never writes it.
        /// </summary>
        public bool Value
        {
            get { return (_Value == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; }
        }
        /// <summary>
        /// Value1 to Value17 share one pattern. The getter reads through the binding or falls back
        /// to an empty Boolean AttributeValue. The setter wraps the bool in a new AttributeValue
        /// and writes it only when a binding exists, so a write to an argument that was not found
        /// is dropped without error.
        /// </summary>
        public bool Value1
        {
            get { return (_Value1 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean; }
            set { if (_Value1 != null) _Value1.SetValue(new AttributeValue(value)); }
        }
        public bool Value2
        {
            get { return (_Value2 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean; }
            set { if (_Value2 != null) _Value2.SetValue(new AttributeValue(value)); }
        }
        public bool Value3
        {
            get { return (_Value3 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value3.GetValue().AsBoolean; }
            set { if (_Value3 != null) _Value3.SetValue(new AttributeValue(value)); }
        }
        public bool Value4
        {
            get { return (_Value4 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value4.GetValue().AsBoolean; }
            set { if (_Value4 != null) _Value4.SetValue(new AttributeValue(value)); }
        }
        public bool Value5
        {
            get { return (_Value5 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value5.GetValue().AsBoolean; }
            set { if (_Value5 != null) _Value5.SetValue(new AttributeValue(value)); }
        }
        public bool Value6
        {
            get { return (_Value6 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value6.GetValue().AsBoolean; }
            set { if (_Value6 != null) _Value6.SetValue(new AttributeValue(value)); }
        }
        public bool Value7
        {
            get { return (_Value7 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value7.GetValue().AsBoolean; }
            set { if (_Value7 != null) _Value7.SetValue(new AttributeValue(value)); }
        }
        public bool Value8
        {
            get { return (_Value8 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value8.GetValue().AsBoolean; }
            set { if (_Value8 != null) _Value8.SetValue(new AttributeValue(value)); }
        }
        public bool Value9
        {
            get { return (_Value9 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value9.GetValue().AsBoolean; }
            set { if (_Value9 != null) _Value9.SetValue(new AttributeValue(value)); }
        }
        public bool Value10
        {
            get { return (_Value10 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value10.GetValue().AsBoolean; }
            set { if (_Value10 != null) _Value10.SetValue(new AttributeValue(value)); }
        }
        public bool Value11
        {
            get { return (_Value11 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value11.GetValue().AsBoolean; }
            set { if (_Value11 != null) _Value11.SetValue(new AttributeValue(value)); }
        }
        public bool Value12
        {
            get { return (_Value12 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value12.GetValue().AsBoolean; }
            set { if (_Value12 != null) _Value12.SetValue(new AttributeValue(value)); }
        }
        public bool Value13
        {
            get { return (_Value13 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value13.GetValue().AsBoolean; }
            set { if (_Value13 != null) _Value13.SetValue(new AttributeValue(value)); }
        }
        public bool Value14
        {
            get { return (_Value14 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value14.GetValue().AsBoolean; }
            set { if (_Value14 != null) _Value14.SetValue(new AttributeValue(value)); }
        }
        public bool Value15
        {
            get { return (_Value15 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value15.GetValue().AsBoolean; }
            set { if (_Value15 != null) _Value15.SetValue(new AttributeValue(value)); }
        }
        public bool Value16
        {
            get { return (_Value16 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value16.GetValue().AsBoolean; }
            set { if (_Value16 != null) _Value16.SetValue(new AttributeValue(value)); }
        }
        /// <summary>
        /// The last writable flag, and the last one OnAttributeChanged clears.
        /// </summary>
        public bool Value17
        {
            get { return (_Value17 == null) ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value17.GetValue().AsBoolean; }
            set { if (_Value17 != null) _Value17.SetValue(new AttributeValue(value)); }
        }

        /// <summary>
        /// Order matters here: store the module, cast the client, look up all eighteen bindings,
        /// then subscribe, then run the start hook. Because every field is filled before the first
        /// Advise, a callback that arrives while subscriptions are still being added can already
        /// write to all seventeen flags.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (ScriptDescriptor)module.Client;
            // Each cast to ArgumentEngineWithBoundValues throws InvalidCastException if the engine
            // is another type, which ends load before any subscription. Each GUID ties a field to
            // its argument, and the same GUID appears again in the Advise and Unadvise lines.
            // Changing an argument means editing all three places so they stay paired.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a85cd593-32cb-43da-a702-94dde38da74c"));
            _Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2be0fce8-2400-4a03-abf8-b67b6d709285"));
            _Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f8987391-f717-4a02-adc3-b91d80040d82"));
            _Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("bd260db3-dcc6-4974-baa1-6d3891bb09fd"));
            _Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f766a123-6cac-4d39-b9fa-f63e063168ba"));
            _Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("dd38680b-eec3-4f89-8fd6-fa565fad1d29"));
            _Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("65b4c611-35a0-4ccd-a5ac-39e15b90bee6"));
            _Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c3d7aaca-abcf-4f64-883c-4fdd31f8d8dd"));
            _Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6bac2e62-4a64-41b8-b0fd-5923a185745d"));
            _Value9 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c59277af-36d4-4f48-b716-df02191d8c83"));
            _Value10 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7320656d-456f-4873-9e08-885f7527b012"));
            _Value11 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("00d4f6f1-46e1-4501-8a57-99b775d2c0df"));
            _Value12 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f4163e55-2206-4b44-a8c1-ccf1f564ba1e"));
            _Value13 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c13c2256-660f-400f-9aaf-05a6dcd35902"));
            _Value14 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("31642e26-717d-4a34-88f0-3f4e08270075"));
            _Value15 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("934c5e86-f8b3-4711-aa73-862292ca89ac"));
            _Value16 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("feda96f8-05d8-4c3b-90cf-ff3b4d67bf5c"));
            _Value17 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("42c016f3-fe4c-4aaa-8570-3885c54f6d5b"));
            // A binding subscribes only if its argument is flagged IsStartScript and the binding
            // was found. Which of the eighteen inputs can trigger the clearing is therefore set by
            // the argument configuration, not by this code. The result of GetArgument is used
            // directly.
            if (Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && _Value != null) _Value.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("2be0fce8-2400-4a03-abf8-b67b6d709285")).IsStartScript && _Value1 != null) _Value1.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("f8987391-f717-4a02-adc3-b91d80040d82")).IsStartScript && _Value2 != null) _Value2.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("bd260db3-dcc6-4974-baa1-6d3891bb09fd")).IsStartScript && _Value3 != null) _Value3.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("f766a123-6cac-4d39-b9fa-f63e063168ba")).IsStartScript && _Value4 != null) _Value4.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("dd38680b-eec3-4f89-8fd6-fa565fad1d29")).IsStartScript && _Value5 != null) _Value5.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("65b4c611-35a0-4ccd-a5ac-39e15b90bee6")).IsStartScript && _Value6 != null) _Value6.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("c3d7aaca-abcf-4f64-883c-4fdd31f8d8dd")).IsStartScript && _Value7 != null) _Value7.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("6bac2e62-4a64-41b8-b0fd-5923a185745d")).IsStartScript && _Value8 != null) _Value8.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("c59277af-36d4-4f48-b716-df02191d8c83")).IsStartScript && _Value9 != null) _Value9.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("7320656d-456f-4873-9e08-885f7527b012")).IsStartScript && _Value10 != null) _Value10.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("00d4f6f1-46e1-4501-8a57-99b775d2c0df")).IsStartScript && _Value11 != null) _Value11.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("f4163e55-2206-4b44-a8c1-ccf1f564ba1e")).IsStartScript && _Value12 != null) _Value12.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("c13c2256-660f-400f-9aaf-05a6dcd35902")).IsStartScript && _Value13 != null) _Value13.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("31642e26-717d-4a34-88f0-3f4e08270075")).IsStartScript && _Value14 != null) _Value14.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("934c5e86-f8b3-4711-aa73-862292ca89ac")).IsStartScript && _Value15 != null) _Value15.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("feda96f8-05d8-4c3b-90cf-ff3b4d67bf5c")).IsStartScript && _Value16 != null) _Value16.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("42c016f3-fe4c-4aaa-8570-3885c54f6d5b")).IsStartScript && _Value17 != null) _Value17.Advise(this);
            // Runs after every subscription is in place. Its exceptions are logged and swallowed,
            // so load still returns normally.
            _StartUserCode();
        }

        /// <summary>
        /// The stop hook runs first, while the subscriptions are still active, and only then are
        /// the bindings unadvised. Calling _Stop before load throws NullReferenceException on
        /// Module.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            // These conditions mirror the Advise lines in _KrugScriptLoad, so a binding subscribed
            // at load is unsubscribed here as long as its IsStartScript flag and binding are
            // unchanged.
            if (Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && _Value != null) _Value.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("2be0fce8-2400-4a03-abf8-b67b6d709285")).IsStartScript && _Value1 != null) _Value1.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("f8987391-f717-4a02-adc3-b91d80040d82")).IsStartScript && _Value2 != null) _Value2.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("bd260db3-dcc6-4974-baa1-6d3891bb09fd")).IsStartScript && _Value3 != null) _Value3.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("f766a123-6cac-4d39-b9fa-f63e063168ba")).IsStartScript && _Value4 != null) _Value4.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("dd38680b-eec3-4f89-8fd6-fa565fad1d29")).IsStartScript && _Value5 != null) _Value5.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("65b4c611-35a0-4ccd-a5ac-39e15b90bee6")).IsStartScript && _Value6 != null) _Value6.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("c3d7aaca-abcf-4f64-883c-4fdd31f8d8dd")).IsStartScript && _Value7 != null) _Value7.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("6bac2e62-4a64-41b8-b0fd-5923a185745d")).IsStartScript && _Value8 != null) _Value8.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("c59277af-36d4-4f48-b716-df02191d8c83")).IsStartScript && _Value9 != null) _Value9.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("7320656d-456f-4873-9e08-885f7527b012")).IsStartScript && _Value10 != null) _Value10.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("00d4f6f1-46e1-4501-8a57-99b775d2c0df")).IsStartScript && _Value11 != null) _Value11.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("f4163e55-2206-4b44-a8c1-ccf1f564ba1e")).IsStartScript && _Value12 != null) _Value12.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("c13c2256-660f-400f-9aaf-05a6dcd35902")).IsStartScript && _Value13 != null) _Value13.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("31642e26-717d-4a34-88f0-3f4e08270075")).IsStartScript && _Value14 != null) _Value14.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("934c5e86-f8b3-4711-aa73-862292ca89ac")).IsStartScript && _Value15 != null) _Value15.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("feda96f8-05d8-4c3b-90cf-ff3b4d67bf5c")).IsStartScript && _Value16 != null) _Value16.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("42c016f3-fe4c-4aaa-8570-3885c54f6d5b")).IsStartScript && _Value17 != null) _Value17.Unadvise(this);
        }

        /// <summary>
        /// Any exception is traced as a warning with event id 0 and not rethrown, so load carries
        /// on. The stop hook below handles errors the same way.
        /// </summary>
        void _StartUserCode()
        {
            try
            {
            }
            catch (Exception exc)
            {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, exc);
            }
        }

        void _StopUserCode()
        {
            try
            {
            }
            catch (Exception exc)
            {
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, exc);
            }
        }

        /// <summary>
        /// Called for any advised binding. sender and the new value are ignored, so every change on
        /// any subscribed input clears all seventeen flags. For example, if Value turns true while
        /// Value3 is true, Value3 reads false after this call, provided Value3 has a binding.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // The flags are written in order from Value1 to Value17. If one write throws,
                // control jumps to the catch, and the flags after it keep their previous values.
                // For example, a failure at Value5 leaves Value5 through Value17 unchanged.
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
            catch (Exception exc)
            {
                // The exception is logged as a warning and swallowed, so it does not travel back
                // to whatever raised the callback.
                Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, exc);
            }
        }

    } 
} 
