/*
 * Watches four Boolean bound attributes and latches a fifth to true when any of them is true.
 * _KrugScriptLoad stores the module, resolves the five bound values by Guid, registers this object
 * as change callback on each whose argument is flagged IsStartScript, and then runs the start
 * hook. On every notification OnAttributeChanged ORs Value through Value3 and, if the result is
 * true, writes true to Value4. Nothing here ever writes false, so Value4 stays true until
 * something else resets it. _Stop runs the stop hook and then unregisters by the same tests,
 * relying on Module from the earlier load.
 */
#pragma warning disable 1591

// Класс объекта управления 
namespace Bellerio { 
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript { 
        
        // Хост
        private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        
        // Объекта управления
        private Krug.Tools.Scripting.ScriptModule Module;
        
        // Привязанные аттрибуты
        private Krug.Tools.Binding.BoundValue _Value;
        
        private Krug.Tools.Binding.BoundValue _Value1;
        
        private Krug.Tools.Binding.BoundValue _Value2;
        
        private Krug.Tools.Binding.BoundValue _Value3;
        
        /// <summary>
        /// Value through Value3 are inputs with getters only; _Value4 backs the single output, and
        /// Value4 is the only property with a setter.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value4;
        
        // Доступ к привязанным аттрибутам
        public bool Value {
            // Each getter reads the binding live; an unbound attribute returns the AsBoolean of a
            // new Boolean-typed AttributeValue, so a missing input counts as that default in the
            // OR below.
            get {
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
        }
        
        public bool Value2 {
            get {
                if ((_Value2 == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return _Value2.GetValue().AsBoolean;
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
            // If _Value4 is null the write is dropped silently, and the latch then has no effect.
            set {
                if ((_Value4 != null)) {
                    _Value4.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        // Начало выполнения объекта управления
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            // Module is stored before anything else, because the bound-value lookups and all of
            // _Stop go through Module.ArgumentEngine.
            Module = module;
            Client = ((Krug.ObjectModel.ScriptManaging.ScriptDescriptor)(module.Client));
            // Создать ссылки на привязанные аттрибуты
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("18f9eaf0-6939-4919-91b7-616d15cf3fbd"));
            // The Guid on each line must equal the one used for the same field in the Advise and
            // Unadvise blocks; otherwise a field would be registered or released against the wrong
            // argument.
            _Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("a953f996-d32b-40cd-95a8-6036dc9c2480"));
            _Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("ef9d967e-9f9b-4fc6-ba03-f60ffc831cd4"));
            _Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("795d7421-fcb4-4a6c-b912-ece4393baf9c"));
            _Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("a311f8e5-65a7-4a07-956e-c2a5ccca67eb"));
            // Подключить обработчик изменения привязанных тегов
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("18f9eaf0-6939-4919-91b7-616d15cf3fbd")).IsStartScript && (_Value != null))) {
                // A binding is advised only when its argument is flagged IsStartScript and
                // GetBoundValue returned non-null; if Value4's argument is flagged, writing Value4
                // from the handler targets an advised binding too.
                _Value.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("a953f996-d32b-40cd-95a8-6036dc9c2480")).IsStartScript && (_Value1 != null))) {
                _Value1.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("ef9d967e-9f9b-4fc6-ba03-f60ffc831cd4")).IsStartScript && (_Value2 != null))) {
                _Value2.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("795d7421-fcb4-4a6c-b912-ece4393baf9c")).IsStartScript && (_Value3 != null))) {
                _Value3.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("a311f8e5-65a7-4a07-956e-c2a5ccca67eb")).IsStartScript && (_Value4 != null))) {
                _Value4.Advise(this);
            }
            // The start hook runs with all registrations already made; an exception inside it is
            // logged and does not abort the load.
            _StartUserCode();
        }
        
        // Конец выполнения объекта управления
        public void _Stop() {
            // The stop hook runs first, while the callbacks are still registered.
            _StopUserCode();
            // Отключить обработчик изменения привязанных тегов
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("18f9eaf0-6939-4919-91b7-616d15cf3fbd")).IsStartScript && (_Value != null))) {
                // Each Unadvise is gated by the same IsStartScript and null tests as at load,
                // recomputed now rather than remembered; a _Stop without a prior load throws
                // NullReferenceException on Module.
                _Value.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("a953f996-d32b-40cd-95a8-6036dc9c2480")).IsStartScript && (_Value1 != null))) {
                _Value1.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("ef9d967e-9f9b-4fc6-ba03-f60ffc831cd4")).IsStartScript && (_Value2 != null))) {
                _Value2.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("795d7421-fcb4-4a6c-b912-ece4393baf9c")).IsStartScript && (_Value3 != null))) {
                _Value3.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("a311f8e5-65a7-4a07-956e-c2a5ccca67eb")).IsStartScript && (_Value4 != null))) {
                _Value4.Unadvise(this);
            }
        }
        
        // Стартовый код пользователя
        private void _StartUserCode() {
            // Anything thrown inside this try is traced as a warning with event id 0 and
            // swallowed.
            try {
            }
            catch (System.Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        
        // Заключительный код пользователя
        private void _StopUserCode() {
            // Same handling as the start hook, so the Unadvise calls in _Stop still run after a
            // failure here.
            try {
            }
            catch (System.Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        
        // Обработчик изменения привязанных аттрибутов
        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender) {
            try {
                // The || chain short-circuits left to right. With Value false and Value1 true,
                // Value2 and Value3 are never read, and the trailing == true does not change the
                // outcome. With all four false, Value4 keeps its current value rather than being
                // set to false.
                if (((((Value || Value1) 
                            || Value2) 
                            || Value3) 
                            == true)) {
                    // The setter calls SetValue even when Value4 is already true, so every
                    // qualifying notification issues a write.
                    Value4 = true;
                }
            }
            catch (System.Exception e) {
                // A failing getter or SetValue is traced at Warning level and the callback returns
                // normally.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
    }
}
#pragma warning restore 1591
