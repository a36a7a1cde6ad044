/*
 * Turns changes of one Boolean bound attribute into events sent with AlarmServiceHelper.SendEvent,
 * using code 31 when it is true and 32 when it is false. _KrugScriptLoad stores the module and its
 * Client descriptor, resolves the Name and Value bindings by Guid, registers this object as
 * callback on those whose argument is flagged IsStartScript, and runs the start hook. Each
 * notification reads Name and Value afresh, so the event carries the values current at callback
 * time. _Stop runs the stop hook first and then unregisters with the same tests.
 */
#pragma warning disable 1591

// Класс объекта управления 
namespace Zenveto { 
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript { 
        
        // Хост
        private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        
        // Объекта управления
        private Krug.Tools.Scripting.ScriptModule Module;
        
        // Привязанные аттрибуты
        private Krug.Tools.Binding.BoundValue _Name;
        
        private Krug.Tools.Binding.BoundValue _Value;
        
        // Доступ к привязанным аттрибутам
        public string Name {
            get {
                // An unbound Name yields the AsString of a new String-typed AttributeValue, and
                // that default is what SendEvent then receives.
                if ((_Name == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.String).AsString;
                }
                else {
                    return _Name.GetValue().AsString;
                }
            }
            // Writes to an unbound Name are dropped silently; the handler itself only reads Name.
            set {
                if ((_Name != null)) {
                    _Name.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }
        }
        
        /// <summary>
        /// Value has only a getter and is the sole input that picks the event code.
        /// </summary>
        public bool Value {
            get {
                if ((_Value == null)) {
                    return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
                }
                else {
                    return _Value.GetValue().AsBoolean;
                }
            }
        }
        
        // Начало выполнения объекта управления
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module) {
            Module = module;
            // Client is kept because OnAttributeChanged passes it to SendEvent; a null
            // module.Client passes this cast unchanged.
            Client = ((Krug.ObjectModel.ScriptManaging.ScriptDescriptor)(module.Client));
            // Создать ссылки на привязанные аттрибуты
            _Name = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("75eb39a7-2023-4572-8180-e053296b80ef"));
            // These two Guids are the same ones the Lorsaza loader uses for its Name and Value
            // bindings.
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("1f458215-b2c1-44c5-872f-77e4b0d5b023"));
            // Подключить обработчик изменения привязанных тегов
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("75eb39a7-2023-4572-8180-e053296b80ef")).IsStartScript && (_Name != null))) {
                _Name.Advise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("1f458215-b2c1-44c5-872f-77e4b0d5b023")).IsStartScript && (_Value != null))) {
                _Value.Advise(this);
            }
            _StartUserCode();
        }
        
        // Конец выполнения объекта управления
        public void _Stop() {
            // The stop hook runs while the callbacks are still registered; Unadvise then repeats
            // the load-time tests, and Module must already be set.
            _StopUserCode();
            // Отключить обработчик изменения привязанных тегов
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("75eb39a7-2023-4572-8180-e053296b80ef")).IsStartScript && (_Name != null))) {
                _Name.Unadvise(this);
            }
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("1f458215-b2c1-44c5-872f-77e4b0d5b023")).IsStartScript && (_Value != null))) {
                _Value.Unadvise(this);
            }
        }
        
        // Стартовый код пользователя
        private void _StartUserCode() {
            try {
            }
            catch (System.Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        
        // Заключительный код пользователя
        private void _StopUserCode() {
            try {
            }
            catch (System.Exception e) {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
        
        // Обработчик изменения привязанных аттрибутов
        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender) {
            try {
                // For example, Value true sends code 31, and Value false, or an unbound Value read
                // as the Boolean default, sends code 32.
                if (Value) {
                    // The arguments are the stored Client, the current Name, an empty string and
                    // the numeric code.
                    Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client, Name, System.String.Empty, 31);
                }
                else {
                    Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client, Name, System.String.Empty, 32);
                }
            }
            catch (System.Exception e) {
                // An exception from a getter or SendEvent is traced at Warning level with event id
                // 0 and not rethrown, so no event is sent for that notification.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
            }
        }
    }
}
#pragma warning restore 1591
