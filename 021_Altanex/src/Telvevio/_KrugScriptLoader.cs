/*
 * Clears seventeen boolean attributes whenever a watched attribute changes. _KrugScriptLoad binds
 * eighteen attributes by fixed GUIDs to BoundValue fields, one read-only and seventeen writable.
 * It subscribes this object to each attribute whose argument is marked IsStartScript and then runs
 * the start hook. _Stop runs the stop hook and then unsubscribes under the same tests. Every
 * callback to OnAttributeChanged writes false through all seventeen setters, and a setter does
 * nothing when its attribute was not bound. _Stop reads the Module field that load sets, so load
 * must come first.
 */
namespace Telvevio
{
    /// <summary>
    /// The MarshalByRefObject base means code in another application domain holding this script
    /// talks to it through a proxy rather than a copy. The two interfaces are what the host uses to
    /// load, stop and notify it.
    /// </summary>
    public sealed class _KrugScriptLoader : global::System.MarshalByRefObject, global::Krug.Tools.Binding.IValueChangedCallback, global::Krug.Tools.Scripting.IStandartScript
    {
        /// <summary>
        /// Taken from module.Client at load. It is cast there, so a Client of another type makes
        /// load fail with InvalidCastException.
        /// </summary>
        global::Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        /// <summary>
        /// Set by _KrugScriptLoad. _Stop reads its ArgumentEngine again to repeat the IsStartScript
        /// tests, so calling _Stop before load dereferences null.
        /// </summary>
        global::Krug.Tools.Scripting.ScriptModule Module;
        #region предопределённые глобальные переменные
        #region bool _Value
        /// <summary>
        /// Bound to the first GUID in load. It is the only one of the eighteen with no setter, so
        /// this script never writes it, but a change to it still reaches OnAttributeChanged when
        /// advised.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value;
        public bool Value
        {
            get
            {
                // When the attribute is unbound, the getter returns the AsBoolean of a freshly
                // made Boolean-typed AttributeValue instead of throwing. Every ValueN getter below
                // does the same.
                if (_Value == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value.GetValue().AsBoolean;
            }
        }
        #endregion
        #region bool _Value1
        /// <summary>
        /// First of the seventeen writable flags, Value1 through Value17. Each one pairs a
        /// BoundValue field with a property; the getter falls back as above, and the setter wraps
        /// the bool in an AttributeValue.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value1;
        public bool Value1
        {
            get
            {
                if (_Value1 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value1.GetValue().AsBoolean;
            }
            set
            {
                // With no binding the write is dropped without error, so OnAttributeChanged can
                // clear all seventeen flags even when some GUIDs did not resolve.
                if (_Value1 != null) _Value1.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value2
        /// <summary>
        /// Bound to the third GUID in load; its reads and writes follow the Value1 pattern,
        /// including the silent no-op when unbound.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value2;
        public bool Value2
        {
            get
            {
                if (_Value2 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value2.GetValue().AsBoolean;
            }
            set
            {
                if (_Value2 != null) _Value2.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value3
        /// <summary>
        /// Bound to the fourth GUID in load; its getter and setter behave as Value1's.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value3;
        public bool Value3
        {
            get
            {
                if (_Value3 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value3.GetValue().AsBoolean;
            }
            set
            {
                if (_Value3 != null) _Value3.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value4
        /// <summary>
        /// Bound to the fifth GUID in load; same fallback read and ignored write when unbound.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value4;
        public bool Value4
        {
            get
            {
                if (_Value4 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value4.GetValue().AsBoolean;
            }
            set
            {
                if (_Value4 != null) _Value4.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value5
        /// <summary>
        /// Bound to the sixth GUID in load; same getter and setter rules as Value1.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value5;
        public bool Value5
        {
            get
            {
                if (_Value5 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value5.GetValue().AsBoolean;
            }
            set
            {
                if (_Value5 != null) _Value5.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value6
        /// <summary>
        /// Bound to the seventh GUID in load; follows the Value1 pattern.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value6;
        public bool Value6
        {
            get
            {
                if (_Value6 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value6.GetValue().AsBoolean;
            }
            set
            {
                if (_Value6 != null) _Value6.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value7
        /// <summary>
        /// Bound to the eighth GUID in load; follows the Value1 pattern.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value7;
        public bool Value7
        {
            get
            {
                if (_Value7 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value7.GetValue().AsBoolean;
            }
            set
            {
                if (_Value7 != null) _Value7.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value8
        /// <summary>
        /// Bound to the ninth GUID in load; follows the Value1 pattern.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value8;
        public bool Value8
        {
            get
            {
                if (_Value8 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value8.GetValue().AsBoolean;
            }
            set
            {
                if (_Value8 != null) _Value8.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value9
        /// <summary>
        /// Bound to the tenth GUID in load; follows the Value1 pattern.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value9;
        public bool Value9
        {
            get
            {
                if (_Value9 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value9.GetValue().AsBoolean;
            }
            set
            {
                if (_Value9 != null) _Value9.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value10
        /// <summary>
        /// Bound to the eleventh GUID in load; follows the Value1 pattern.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value10;
        public bool Value10
        {
            get
            {
                if (_Value10 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value10.GetValue().AsBoolean;
            }
            set
            {
                if (_Value10 != null) _Value10.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value11
        /// <summary>
        /// Bound to the twelfth GUID in load; follows the Value1 pattern.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value11;
        public bool Value11
        {
            get
            {
                if (_Value11 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value11.GetValue().AsBoolean;
            }
            set
            {
                if (_Value11 != null) _Value11.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value12
        /// <summary>
        /// Bound to the thirteenth GUID in load; follows the Value1 pattern.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value12;
        public bool Value12
        {
            get
            {
                if (_Value12 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value12.GetValue().AsBoolean;
            }
            set
            {
                if (_Value12 != null) _Value12.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value13
        /// <summary>
        /// Bound to the fourteenth GUID in load; follows the Value1 pattern.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value13;
        public bool Value13
        {
            get
            {
                if (_Value13 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value13.GetValue().AsBoolean;
            }
            set
            {
                if (_Value13 != null) _Value13.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value14
        /// <summary>
        /// Bound to the fifteenth GUID in load; follows the Value1 pattern.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value14;
        public bool Value14
        {
            get
            {
                if (_Value14 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value14.GetValue().AsBoolean;
            }
            set
            {
                if (_Value14 != null) _Value14.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value15
        /// <summary>
        /// Bound to the sixteenth GUID in load; follows the Value1 pattern.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value15;
        public bool Value15
        {
            get
            {
                if (_Value15 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value15.GetValue().AsBoolean;
            }
            set
            {
                if (_Value15 != null) _Value15.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value16
        /// <summary>
        /// Bound to the seventeenth GUID in load; follows the Value1 pattern.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value16;
        public bool Value16
        {
            get
            {
                if (_Value16 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value16.GetValue().AsBoolean;
            }
            set
            {
                if (_Value16 != null) _Value16.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #region bool _Value17
        /// <summary>
        /// Bound to the last GUID in load; follows the Value1 pattern and is the final flag cleared
        /// by OnAttributeChanged.
        /// </summary>
        global::Krug.Tools.Binding.BoundValue _Value17;
        public bool Value17
        {
            get
            {
                if (_Value17 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                else return _Value17.GetValue().AsBoolean;
            }
            set
            {
                if (_Value17 != null) _Value17.SetValue(new global::Krug.Tools.AttributeValue(value));
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Fills all eighteen BoundValue fields before any Advise, then subscribes, then runs the
        /// start hook. OnAttributeChanged writes through the seventeen writable fields, so they are
        /// assigned before this object is registered as a callback.
        /// </summary>
        public void _KrugScriptLoad(global::Krug.Tools.Scripting.ScriptModule module)
        {
            Module = module;
            // A Client that is not a ScriptDescriptor makes load throw InvalidCastException before
            // any binding is made.
            Client = (global::Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
            #region связывание атрибутов
            // GetBoundValue is only reachable through the ArgumentEngineWithBoundValues cast, so
            // an engine of another type throws here. If GetBoundValue returns null for a GUID, the
            // field stays null, and both the properties and the Advise tests below tolerate that.
            _Value = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("a85cd593-32cb-43da-a702-94dde38da74c"));
            _Value1 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("72ebb1c2-509d-412f-b787-b3f1c5dc438f"));
            _Value2 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("20f143a1-8742-4767-bee2-9012edf22185"));
            _Value3 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("568a8a90-c6ee-4b12-a972-2f5f88a8a977"));
            _Value4 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("728e2a28-d531-4881-bffc-e4057ffec45e"));
            _Value5 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("437e69b2-e15f-4b38-b28f-83d3ed01425e"));
            _Value6 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("facdea0a-d94e-402e-bb9f-6be532f40bec"));
            _Value7 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("1978fde5-3c4c-486e-a687-a5dbb83e21e7"));
            _Value8 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("de071299-f17a-4be0-bcf8-1108f50578ab"));
            _Value9 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("23cd0bb4-263b-4c8c-a0ea-fdc1ff181f5d"));
            _Value10 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("34a1fa00-9b6e-42da-8551-851220ed1744"));
            _Value11 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("99abc2db-abd4-47c6-a9eb-3a5414fdd117"));
            _Value12 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("6eb310bf-bb00-4467-8154-c389bd66e7ed"));
            _Value13 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("a6afbfc5-ecb3-46fd-8d0b-1ddf30460dbf"));
            _Value14 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("5640c350-c621-4ad0-8bed-917414ab1938"));
            _Value15 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("44ece7e4-d3e1-4d4d-a60a-fed2f8ede35b"));
            _Value16 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("27b95c13-ad3f-4ec1-82c0-540f21cdf18c"));
            _Value17 = ((global::Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new global::System.Guid("79b500d1-3a86-41a7-bc37-7da02c6e2a8d"));
            // Subscribes only when the argument for the same GUID reports IsStartScript as true
            // and the binding exists. Each subscribed attribute then routes its changes to
            // OnAttributeChanged.
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript == true && _Value != null) _Value.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("72ebb1c2-509d-412f-b787-b3f1c5dc438f")).IsStartScript == true && _Value1 != null) _Value1.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("20f143a1-8742-4767-bee2-9012edf22185")).IsStartScript == true && _Value2 != null) _Value2.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("568a8a90-c6ee-4b12-a972-2f5f88a8a977")).IsStartScript == true && _Value3 != null) _Value3.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("728e2a28-d531-4881-bffc-e4057ffec45e")).IsStartScript == true && _Value4 != null) _Value4.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("437e69b2-e15f-4b38-b28f-83d3ed01425e")).IsStartScript == true && _Value5 != null) _Value5.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("facdea0a-d94e-402e-bb9f-6be532f40bec")).IsStartScript == true && _Value6 != null) _Value6.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("1978fde5-3c4c-486e-a687-a5dbb83e21e7")).IsStartScript == true && _Value7 != null) _Value7.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("de071299-f17a-4be0-bcf8-1108f50578ab")).IsStartScript == true && _Value8 != null) _Value8.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("23cd0bb4-263b-4c8c-a0ea-fdc1ff181f5d")).IsStartScript == true && _Value9 != null) _Value9.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("34a1fa00-9b6e-42da-8551-851220ed1744")).IsStartScript == true && _Value10 != null) _Value10.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("99abc2db-abd4-47c6-a9eb-3a5414fdd117")).IsStartScript == true && _Value11 != null) _Value11.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("6eb310bf-bb00-4467-8154-c389bd66e7ed")).IsStartScript == true && _Value12 != null) _Value12.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("a6afbfc5-ecb3-46fd-8d0b-1ddf30460dbf")).IsStartScript == true && _Value13 != null) _Value13.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("5640c350-c621-4ad0-8bed-917414ab1938")).IsStartScript == true && _Value14 != null) _Value14.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("44ece7e4-d3e1-4d4d-a60a-fed2f8ede35b")).IsStartScript == true && _Value15 != null) _Value15.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("27b95c13-ad3f-4ec1-82c0-540f21cdf18c")).IsStartScript == true && _Value16 != null) _Value16.Advise(this);
            // After this last subscription, up to eighteen attributes feed the same handler, which
            // does not tell them apart.
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("79b500d1-3a86-41a7-bc37-7da02c6e2a8d")).IsStartScript == true && _Value17 != null) _Value17.Advise(this);
            #endregion
            // Runs after all subscriptions, so a notification can arrive before or during the
            // start hook.
            _StartUserCode();
        }
        /// <summary>
        /// Teardown counterpart of load, which must have run first. The stop hook runs before
        /// unsubscribing, so changes may still arrive while it executes.
        /// </summary>
        public void _Stop()
        {
            _StopUserCode();
            #region разрушение связывания атрибутов
            // Repeats the load-time test per GUID, so Unadvise is called only for bindings that
            // passed it at load, provided IsStartScript has not changed since.
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript == true && _Value != null) _Value.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("72ebb1c2-509d-412f-b787-b3f1c5dc438f")).IsStartScript == true && _Value1 != null) _Value1.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("20f143a1-8742-4767-bee2-9012edf22185")).IsStartScript == true && _Value2 != null) _Value2.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("568a8a90-c6ee-4b12-a972-2f5f88a8a977")).IsStartScript == true && _Value3 != null) _Value3.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("728e2a28-d531-4881-bffc-e4057ffec45e")).IsStartScript == true && _Value4 != null) _Value4.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("437e69b2-e15f-4b38-b28f-83d3ed01425e")).IsStartScript == true && _Value5 != null) _Value5.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("facdea0a-d94e-402e-bb9f-6be532f40bec")).IsStartScript == true && _Value6 != null) _Value6.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("1978fde5-3c4c-486e-a687-a5dbb83e21e7")).IsStartScript == true && _Value7 != null) _Value7.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("de071299-f17a-4be0-bcf8-1108f50578ab")).IsStartScript == true && _Value8 != null) _Value8.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("23cd0bb4-263b-4c8c-a0ea-fdc1ff181f5d")).IsStartScript == true && _Value9 != null) _Value9.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("34a1fa00-9b6e-42da-8551-851220ed1744")).IsStartScript == true && _Value10 != null) _Value10.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("99abc2db-abd4-47c6-a9eb-3a5414fdd117")).IsStartScript == true && _Value11 != null) _Value11.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("6eb310bf-bb00-4467-8154-c389bd66e7ed")).IsStartScript == true && _Value12 != null) _Value12.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("a6afbfc5-ecb3-46fd-8d0b-1ddf30460dbf")).IsStartScript == true && _Value13 != null) _Value13.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("5640c350-c621-4ad0-8bed-917414ab1938")).IsStartScript == true && _Value14 != null) _Value14.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("44ece7e4-d3e1-4d4d-a60a-fed2f8ede35b")).IsStartScript == true && _Value15 != null) _Value15.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("27b95c13-ad3f-4ec1-82c0-540f21cdf18c")).IsStartScript == true && _Value16 != null) _Value16.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new global::System.Guid("79b500d1-3a86-41a7-bc37-7da02c6e2a8d")).IsStartScript == true && _Value17 != null) _Value17.Unadvise(this);
            #endregion
        }
        /// <summary>
        /// Start hook wrapped in a try block. Any exception thrown inside is traced as a Warning
        /// with event id 0 rather than escaping to _KrugScriptLoad.
        /// </summary>
        void _StartUserCode()
        {
            try
            {
            }
            catch (global::System.Exception e)
            {
                global::Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        /// <summary>
        /// Stop hook guarded the same way, so an exception in it cannot prevent the Unadvise calls
        /// that follow in _Stop.
        /// </summary>
        void _StopUserCode()
        {
            try
            {
            }
            catch (global::System.Exception e)
            {
                global::Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        /// <summary>
        /// Событие, возникающее при измении атрибута
        /// </summary>
        public void OnAttributeChanged(global::Krug.Tools.Binding.BoundValue sender)
        {
            // Called through IValueChangedCallback for any advised attribute. Sender is not
            // examined and Value is not read, so every notification leads to the same seventeen
            // writes whichever attribute changed. One try covers all of them, so an exception
            // from, say, Value5 leaves Value6 to Value17 unwritten for that call, and the
            // exception is logged.
            try
            {
                // Writes run in order from Value1 to Value17. Each passes an AttributeValue
                // holding false to SetValue, or does nothing if that flag is unbound.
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
                // Once this line completes without error, every bound writable flag has been set
                // to false, whatever it held before the notification.
                Value17 = false;
            }
            catch (global::System.Exception e)
            {
                // The exception is swallowed with a Warning trace, so the binding layer that
                // invoked the callback never sees it.
                global::Krug.Tools.Logging.Log.System.TraceData(global::System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
    }
}
