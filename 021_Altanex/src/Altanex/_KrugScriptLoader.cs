/*
 * Binds ten Boolean attributes of a hosted script by fixed Guid and, whenever an advised one
 * changes, writes false to nine of them. The host calls _KrugScriptLoad first. It stores the
 * module, resolves each bound value from the module's argument engine, registers this object as
 * change callback for those whose argument is flagged IsStartScript, and then runs the start hook.
 * OnAttributeChanged then runs on each notification and clears Value1 through Value9 through their
 * setters; Value has no setter and is left alone. _Stop runs the stop hook and then removes the
 * same registrations, so it depends on Module having been set by an earlier load.
 */
#pragma warning disable 1591

// Класс объекта управления 
namespace Altanex { 
    /// <summary>
    /// Script object hosted by the server. It is loaded through _KrugScriptLoad and torn down
    /// through _Stop. OnAttributeChanged is the callback registered with each advised bound value.
    /// </summary>
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript { 
        
        // Хост
        private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        
        // Объекта управления
        private Krug.Tools.Scripting.ScriptModule Module;
        
        // Привязанные аттрибуты
        private Krug.Tools.Binding.BoundValue _Value;
        
        /// <summary>
        /// Each _ValueN field stays null if GetBoundValue returns null for its Guid; the properties
        /// below and the Advise and Unadvise checks all test for that null before touching the
        /// field.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value1;
        
        private Krug.Tools.Binding.BoundValue _Value2;
        
        private Krug.Tools.Binding.BoundValue _Value3;
        
        private Krug.Tools.Binding.BoundValue _Value4;
        
        private Krug.Tools.Binding.BoundValue _Value5;
        
        private Krug.Tools.Binding.BoundValue _Value6;
        
        private Krug.Tools.Binding.BoundValue _Value7;
        
        private Krug.Tools.Binding.BoundValue _Value8;
        
        private Krug.Tools.Binding.BoundValue _Value9;
        
        // Доступ к привязанным аттрибутам
        public bool Value {
            // Reads the live bound value on every access rather than caching it. With no binding,
            // it returns the AsBoolean of a freshly created Boolean-typed AttributeValue, so an
            // unbound attribute reads as that type's default instead of throwing.
            get {
                // Value has no setter, so OnAttributeChanged and outside callers can only read
                // this attribute.
                if ((_Value == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return _Value.GetValue().AsBoolean;
                }
            }
        }
        
        public bool Value1 {
            get {
                if ((_Value1 == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return _Value1.GetValue().AsBoolean;
                }
            }
            // Wraps the bool in a new AttributeValue and hands it to the binding. When _Value1 is
            // null the assignment is silently dropped, so a later read returns the default, not
            // the value just written.
            set {
                if ((_Value1 != null)) {
                    _Value1.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        /// <summary>
        /// Value2 through Value9 repeat the Value1 pattern exactly, each over its own field, so any
        /// change to null handling or conversion has to be made in all of them.
        /// </summary>
        public bool Value2 {
            get {
                if ((_Value2 == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return _Value2.GetValue().AsBoolean;
                }
            }
            set {
                if ((_Value2 != null)) {
                    _Value2.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        public bool Value3 {
            get {
                if ((_Value3 == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return _Value3.GetValue().AsBoolean;
                }
            }
            set {
                if ((_Value3 != null)) {
                    _Value3.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        public bool Value4 {
            get {
                if ((_Value4 == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return _Value4.GetValue().AsBoolean;
                }
            }
            set {
                if ((_Value4 != null)) {
                    _Value4.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        public bool Value5 {
            get {
                if ((_Value5 == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return _Value5.GetValue().AsBoolean;
                }
            }
            set {
                if ((_Value5 != null)) {
                    _Value5.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        public bool Value6 {
            get {
                if ((_Value6 == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return _Value6.GetValue().AsBoolean;
                }
            }
            set {
                if ((_Value6 != null)) {
                    _Value6.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        public bool Value7 {
            get {
                if ((_Value7 == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return _Value7.GetValue().AsBoolean;
                }
            }
            set {
                if ((_Value7 != null)) {
                    _Value7.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        public bool Value8 {
            get {
                if ((_Value8 == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return _Value8.GetValue().AsBoolean;
                }
            }
            set {
                if ((_Value8 != null)) {
                    _Value8.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        public bool Value9 {
            get {
                if ((_Value9 == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return _Value9.GetValue().AsBoolean;
                }
            }
            set {
                if ((_Value9 != null)) {
                    _Value9.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        // Начало выполнения объекта управления
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            // Module must be stored first, because every later line here and all of _Stop reach
            // the argument engine through it.
            Module = module;
            // The explicit cast throws InvalidCastException if module.Client is a non-null object
            // of another type, which aborts the load before any binding is made.
            Client = ((Krug.ObjectModel.ScriptManaging.ScriptDescriptor)(module.Client));
            // Создать ссылки на привязанные аттрибуты
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("a85cd593-32cb-43da-a702-94dde38da74c"));
            // Each Guid here must match the Guid tested for the same field in the Advise block and
            // in _Stop. If Module.ArgumentEngine is not an ArgumentEngineWithBoundValues, the cast
            // throws on the first of these lines and no field gets assigned.
            _Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("6707392c-5cb7-4db1-860e-2a66175ce470"));
            _Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("a1c204da-f275-4210-b845-1d1ca808c22a"));
            _Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("ec7035e6-a10b-42d7-89de-5647065c7dca"));
            _Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("5f16356f-cfea-408b-9a6b-38d679df87c2"));
            _Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("b916321c-d8d1-40f9-ae84-ca8ef115260d"));
            _Value6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("baddfb4f-dd1e-43a3-8f7c-1f63d90a8bf7"));
            _Value7 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("5c7c0f53-99e1-4582-84ea-aa1fcacdfdaf"));
            _Value8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("8e82a892-8d67-4ce3-89cb-df509e22cb0a"));
            _Value9 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("b641c409-2bc3-472f-a1c9-37585a7553ac"));
            // Подключить обработчик изменения привязанных тегов
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && (_Value != null))) {
                // IsStartScript is tested before the null check, so GetArgument runs for every
                // Guid even when no bound value exists; only attributes that are both flagged and
                // bound get this object as callback.
                _Value.Advise(this);
            }
            // The same test applies to each remaining field. For example, if the argument for
            // _Value1's Guid is not flagged IsStartScript, Value1 is still readable and writable
            // but its changes never reach OnAttributeChanged.
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("6707392c-5cb7-4db1-860e-2a66175ce470")).IsStartScript && (_Value1 != null))) {
                _Value1.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("a1c204da-f275-4210-b845-1d1ca808c22a")).IsStartScript && (_Value2 != null))) {
                _Value2.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("ec7035e6-a10b-42d7-89de-5647065c7dca")).IsStartScript && (_Value3 != null))) {
                _Value3.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("5f16356f-cfea-408b-9a6b-38d679df87c2")).IsStartScript && (_Value4 != null))) {
                _Value4.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("b916321c-d8d1-40f9-ae84-ca8ef115260d")).IsStartScript && (_Value5 != null))) {
                _Value5.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("baddfb4f-dd1e-43a3-8f7c-1f63d90a8bf7")).IsStartScript && (_Value6 != null))) {
                _Value6.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("5c7c0f53-99e1-4582-84ea-aa1fcacdfdaf")).IsStartScript && (_Value7 != null))) {
                _Value7.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("8e82a892-8d67-4ce3-89cb-df509e22cb0a")).IsStartScript && (_Value8 != null))) {
                _Value8.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("b641c409-2bc3-472f-a1c9-37585a7553ac")).IsStartScript && (_Value9 != null))) {
                _Value9.Advise(this);
            }
            // The start hook runs only after every registration above is in place; an exception
            // inside it is logged, and the load still returns normally.
            _StartUserCode();
        }
        
        // Конец выполнения объекта управления
        public void _Stop() {
            // The stop hook runs before any Unadvise, while this object is still registered as
            // callback.
            _StopUserCode();
            // Отключить обработчик изменения привязанных тегов
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && (_Value != null))) {
                // Registrations are not remembered from the load; each is recomputed from
                // IsStartScript and the field, so Unadvise matches Advise only while those give
                // the same answers as at load time. Calling _Stop before _KrugScriptLoad throws
                // NullReferenceException because Module is still null.
                _Value.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("6707392c-5cb7-4db1-860e-2a66175ce470")).IsStartScript && (_Value1 != null))) {
                _Value1.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("a1c204da-f275-4210-b845-1d1ca808c22a")).IsStartScript && (_Value2 != null))) {
                _Value2.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("ec7035e6-a10b-42d7-89de-5647065c7dca")).IsStartScript && (_Value3 != null))) {
                _Value3.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("5f16356f-cfea-408b-9a6b-38d679df87c2")).IsStartScript && (_Value4 != null))) {
                _Value4.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("b916321c-d8d1-40f9-ae84-ca8ef115260d")).IsStartScript && (_Value5 != null))) {
                _Value5.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("baddfb4f-dd1e-43a3-8f7c-1f63d90a8bf7")).IsStartScript && (_Value6 != null))) {
                _Value6.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("5c7c0f53-99e1-4582-84ea-aa1fcacdfdaf")).IsStartScript && (_Value7 != null))) {
                _Value7.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("8e82a892-8d67-4ce3-89cb-df509e22cb0a")).IsStartScript && (_Value8 != null))) {
                _Value8.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("b641c409-2bc3-472f-a1c9-37585a7553ac")).IsStartScript && (_Value9 != null))) {
                _Value9.Unadvise(this);
            }
        }
        
        // Стартовый код пользователя
        private void _StartUserCode() {
            // Any exception raised inside this try is traced as a warning with event id 0 and
            // swallowed, so it never reaches _KrugScriptLoad's caller.
            try {
            }
            catch (System.Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        
        // Заключительный код пользователя
        private void _StopUserCode() {
            // Exceptions here are traced the same way and swallowed, so _Stop always goes on to
            // the Unadvise calls.
            try {
            }
            catch (System.Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        
        // Обработчик изменения привязанных аттрибутов
        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender) {
            // Every notification writes false to Value1 through Value9 in order, whichever advised
            // attribute raised it. A setter whose binding is null does nothing, and Value is never
            // written.
            try {
                Value1 = false; Value2 = false; Value3 = false; Value4 = false; Value5 = false; Value6 = false; Value7 = false; Value8 = false; Value9 = false;
            }
            catch (System.Exception e) {
                // If one SetValue throws, the assignments after it are skipped. The exception is
                // traced at Warning level and the callback returns normally, so the binding that
                // invoked it sees no exception.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
    }
}
#pragma warning restore 1591
