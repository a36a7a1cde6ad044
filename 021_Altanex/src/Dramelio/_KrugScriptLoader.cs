using System;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using ScriptObjectingTypes = Krug.Tools.Scripting.ScriptObjectingTypes;

namespace Dramelio
{
    /// <summary>
    /// Класс скрипта. 
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        #region Attributes
        #pragma warning disable 219
        #pragma warning restore 219
        #endregion
        #region New
        #endregion
        #region Lookup
        #endregion
        #region Template
        #pragma warning disable 169
        // **********************************************
        // Описатель скрипта в реализации ScriptManaging
        // Можно было бы не объявлять, но удобно в отладчике смотреть описатель
        private global::Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        // Описатель скрипта в модели исполнения общего вида.
        // Тоже можно было бы не объявлять, но удобно в отладчике смотреть на описатель исполняемого экземпляра
        private ScriptModule Module;
        #pragma warning restore 169
        #endregion
        #region Aliases and boundValues properties
        #region Value
        private BoundValue _Value = null; // Привязка для Value
        // ТОЛЬКО для чтения. АТРИБУТ. 
        /// <summary>
        ///  ТОЛЬКО для чтения. АТРИБУТ. 
        /// </summary>
        public bool Value // Получение значения атрибута по описателю
        {
            get
            {
                // With no binding the getter returns a freshly built Boolean AttributeValue
                // instead of throwing, so the check below still runs when an input is unbound.
                if (_Value == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
            }
        }
        #endregion
        #region Value1
        private BoundValue _Value1 = null; // Привязка для Value1
        // ТОЛЬКО для чтения. АТРИБУТ. 
        /// <summary>
        ///  ТОЛЬКО для чтения. АТРИБУТ. 
        /// </summary>
        public bool Value1 // Получение значения атрибута по описателю
        {
            get
            {
                if (_Value1 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value1.GetValue().AsBoolean;
            }
        }
        #endregion
        #region Value2
        private BoundValue _Value2 = null; // Привязка для Value2
        // ТОЛЬКО для чтения. АТРИБУТ. 
        /// <summary>
        ///  ТОЛЬКО для чтения. АТРИБУТ. 
        /// </summary>
        public bool Value2 // Получение значения атрибута по описателю
        {
            get
            {
                if (_Value2 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value2.GetValue().AsBoolean;
            }
        }
        #endregion
        #region Value3
        private BoundValue _Value3 = null; // Привязка для Value3
        // ТОЛЬКО для чтения. АТРИБУТ. 
        /// <summary>
        ///  ТОЛЬКО для чтения. АТРИБУТ. 
        /// </summary>
        public bool Value3 // Получение значения атрибута по описателю
        {
            get
            {
                if (_Value3 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value3.GetValue().AsBoolean;
            }
        }
        #endregion
        #region Value4
        private BoundValue _Value4 = null; // Привязка для Value4
        // ТОЛЬКО для чтения. АТРИБУТ. 
        /// <summary>
        ///  ТОЛЬКО для чтения. АТРИБУТ. 
        /// </summary>
        public bool Value4 // Получение значения атрибута по описателю
        {
            get
            {
                if (_Value4 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value4.GetValue().AsBoolean;
            }
        }
        #endregion
        #region Value5
        private BoundValue _Value5 = null; // Привязка для Value5
        // ТОЛЬКО для чтения. АТРИБУТ. 
        /// <summary>
        ///  ТОЛЬКО для чтения. АТРИБУТ. 
        /// </summary>
        public bool Value5 // Получение значения атрибута по описателю
        {
            get
            {
                if (_Value5 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value5.GetValue().AsBoolean;
            }
        }
        #endregion
        #region Value6
        private BoundValue _Value6 = null; // Привязка для Value6
        // ТОЛЬКО для чтения. АТРИБУТ. 
        /// <summary>
        ///  ТОЛЬКО для чтения. АТРИБУТ. 
        /// </summary>
        public bool Value6 // Получение значения атрибута по описателю
        {
            get
            {
                if (_Value6 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value6.GetValue().AsBoolean;
            }
        }
        #endregion
        #region Value7
        private BoundValue _Value7 = null; // Привязка для Value7
        // ТОЛЬКО для чтения. АТРИБУТ. 
        /// <summary>
        ///  ТОЛЬКО для чтения. АТРИБУТ. 
        /// </summary>
        public bool Value7 // Получение значения атрибута по описателю
        {
            get
            {
                if (_Value7 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value7.GetValue().AsBoolean;
            }
        }
        #endregion
        #region Value8
        private BoundValue _Value8 = null; // Привязка для Value8
        // Описатель атрибута Krug.99b4e056b52549f494ece079cafb3d26
        /// <summary>
        /// Описатель атрибута Krug.99b4e056b52549f494ece079cafb3d26
        /// </summary>
        public bool Value8 // Получение значения атрибута по описателю
        {
            get
            {
                if (_Value8 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value8.GetValue().AsBoolean;
            }
            // The setter is the only write path to the output. Writes are silently dropped when
            // the binding is missing.
            set
            {
                if (_Value8 != null)
                _Value8.SetValue(new AttributeValue(value));
            }
        }
        #endregion
        #endregion
        #region Loading
        /// <summary>
        /// Функция, вызываемая в момент загрузки скрипта на сервере в домене объектов
        /// </summary>
        /// <param name='module'>Экземпляр менеджера оперативной базы перед которым создан домен объектов</param>
        public void _KrugScriptLoad(ScriptModule module) // метод, для совместимости с ScriptManaging он первый в сгенерированном классе.
        {
            // Module must be set before anything else here, because every binding lookup and
            // subscription below goes through Module.ArgumentEngine.
            this.Module = module; // привязка к Менеджеру оперативной базы
            this.Client = (global::Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
            // *************************************************************************
            // * Привязки атрибутов (Value)
            // *************************************************************************
            this._Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6a915cf8-ee63-431c-b582-c82ab8a30803")); 
            // *************************************************************************
            // * Привязки атрибутов (Value1)
            // *************************************************************************
            this._Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6f538309-d541-446a-91b9-f351ac84cf39")); 
            // *************************************************************************
            // * Привязки атрибутов (Value2)
            // *************************************************************************
            this._Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4c3dd59c-fec8-44dc-a381-6002a8f6b4cf")); 
            // *************************************************************************
            // * Привязки атрибутов (Value3)
            // *************************************************************************
            this._Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("0e30c6ae-72f6-4532-bc9f-baed57905704")); 
            // *************************************************************************
            // * Привязки атрибутов (Value4)
            // *************************************************************************
            this._Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("50cdd84c-0d6d-4f5f-bc17-0b63b933904f")); 
            // *************************************************************************
            // * Привязки атрибутов (Value5)
            // *************************************************************************
            this._Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("30d846d5-d88f-46e3-a63f-295c5f11e20c")); 
            // *************************************************************************
            // * Привязки атрибутов (Value6)
            // *************************************************************************
            this._Value6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("db773f46-23d6-4979-93a9-24fdd03a0995")); 
            // *************************************************************************
            // * Привязки атрибутов (Value7)
            // *************************************************************************
            this._Value7 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("75d34309-58de-483c-a8d0-e9c723558e7c")); 
            // *************************************************************************
            // * Привязки атрибутов (Value8)
            // *************************************************************************
            this._Value8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("658ab902-a1a2-4dcd-881e-46c1e034f7cc")); 
            // ************************************
            // * Подписка на изменение атрибутов
            // ************************************
            // Подписка на изменение аргументов, которые были объявлены как кандидаты на запуск
            if (Module.ArgumentEngine.GetArgument(new Guid("6a915cf8-ee63-431c-b582-c82ab8a30803")).IsStartScript == true && _Value != null)
                _Value.Advise(this);
            // Each input is advised only if its argument is marked as a start candidate and its
            // binding was found. Inputs that fail either test never call OnAttributeChanged.
            if (Module.ArgumentEngine.GetArgument(new Guid("6f538309-d541-446a-91b9-f351ac84cf39")).IsStartScript == true && _Value1 != null)
                _Value1.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("4c3dd59c-fec8-44dc-a381-6002a8f6b4cf")).IsStartScript == true && _Value2 != null)
                _Value2.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("0e30c6ae-72f6-4532-bc9f-baed57905704")).IsStartScript == true && _Value3 != null)
                _Value3.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("50cdd84c-0d6d-4f5f-bc17-0b63b933904f")).IsStartScript == true && _Value4 != null)
                _Value4.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("30d846d5-d88f-46e3-a63f-295c5f11e20c")).IsStartScript == true && _Value5 != null)
                _Value5.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("db773f46-23d6-4979-93a9-24fdd03a0995")).IsStartScript == true && _Value6 != null)
                _Value6.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("75d34309-58de-483c-a8d0-e9c723558e7c")).IsStartScript == true && _Value7 != null)
                _Value7.Advise(this);
            // Value8 is the output this script writes. If it is also a start candidate, each write
            // to it calls OnAttributeChanged again. That second pass sees the same inputs and
            // writes the same value.
            if (Module.ArgumentEngine.GetArgument(new Guid("658ab902-a1a2-4dcd-881e-46c1e034f7cc")).IsStartScript == true && _Value8 != null)
                _Value8.Advise(this);
            // User start code runs only after all subscriptions are in place, so a change can
            // reach OnAttributeChanged before this call returns.
            _StartUserCode(); 
        }
        #endregion
        #region Beginning and end
        /// <summary>
        /// Остановка скрипта
        /// </summary>
        public void _Stop()
        {
            // User stop code runs first, while the inputs are still subscribed.
            _StopUserCode();
            // These tests repeat the ones in _KrugScriptLoad, so only bindings that were
            // advised get unadvised.
            if (Module.ArgumentEngine.GetArgument(new Guid("6a915cf8-ee63-431c-b582-c82ab8a30803")).IsStartScript == true && _Value != null)
                _Value.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("6f538309-d541-446a-91b9-f351ac84cf39")).IsStartScript == true && _Value1 != null)
                _Value1.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("4c3dd59c-fec8-44dc-a381-6002a8f6b4cf")).IsStartScript == true && _Value2 != null)
                _Value2.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("0e30c6ae-72f6-4532-bc9f-baed57905704")).IsStartScript == true && _Value3 != null)
                _Value3.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("50cdd84c-0d6d-4f5f-bc17-0b63b933904f")).IsStartScript == true && _Value4 != null)
                _Value4.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("30d846d5-d88f-46e3-a63f-295c5f11e20c")).IsStartScript == true && _Value5 != null)
                _Value5.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("db773f46-23d6-4979-93a9-24fdd03a0995")).IsStartScript == true && _Value6 != null)
                _Value6.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("75d34309-58de-483c-a8d0-e9c723558e7c")).IsStartScript == true && _Value7 != null)
                _Value7.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("658ab902-a1a2-4dcd-881e-46c1e034f7cc")).IsStartScript == true && _Value8 != null)
                _Value8.Unadvise(this);
        }
        #endregion
        #region Start/Stop
        private void _StartUserCode()
        {
            try
            {
            }
            catch (Exception ex)
            {
                // Exceptions are logged as warnings and swallowed, so a failure in user code never
                // stops loading or unloading.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        private void _StopUserCode()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion
        #region Process
        /// <summary>
        /// Функция, реализующая логику скрипта
        /// Вызывается при изменении состояния входных атрибутов 
        /// </summary>
        /// <param name='sender'>Привязка входного атрибута, для которого изменилось состояние.</param>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // Value8 is set to true only when all eight inputs Value through Value7 are false.
                // Nothing here sets it back to false, so once raised it stays true until some
                // other writer clears it. Example: all eight false gives true. If Value3 then
                // turns true, Value8 keeps the value it already had.
                if (Value == false && Value1 == false && Value2 == false && Value3 == false && Value4 == false && Value5 == false && Value6 == false && Value7 == false)
                    Value8 = true;
            }
            catch (Exception ex)
            {
                // A failed read or write is logged and swallowed, so one bad change event leaves
                // the subscriptions untouched.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion
    }
}
