using System;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.ObjectModel.AlarmServiceInterfaces;
using ScriptObjectingTypes = Krug.Tools.Scripting.ScriptObjectingTypes;

namespace Dravetor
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
        #region Name
        private BoundValue _Name = null; // Привязка для Name
        // Описатель атрибута Krug.37fbbb6f08304e18851b2cf341b9e837
        /// <summary>
        /// Описатель атрибута Krug.37fbbb6f08304e18851b2cf341b9e837
        /// </summary>
        public string Name // Получение значения атрибута по описателю
        {
            get
            {
                // An unbound Name reads as a freshly built String AttributeValue, so the event is
                // still sent.
                if (_Name == null)
                    return new AttributeValue(AttributeValue.TypeCode.String).AsString;
                else
                    return _Name.GetValue().AsString;
            }
            set
            {
                if (_Name != null)
                _Name.SetValue(new AttributeValue(value));
            }
        }
        #endregion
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
                if (_Value == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                else
                    return _Value.GetValue().AsBoolean;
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
            // Module must be set first, and Client too, because Client is passed to SendEvent.
            this.Module = module; // привязка к Менеджеру оперативной базы
            this.Client = (global::Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
            // *************************************************************************
            // * Привязки атрибутов (Name)
            // *************************************************************************
            this._Name = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d79128ec-5aa1-41e1-8183-210d4743985d")); 
            // *************************************************************************
            // * Привязки атрибутов (Value)
            // *************************************************************************
            this._Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4ba23cfe-95a6-4e15-b148-a554d31e779f")); 
            // ************************************
            // * Подписка на изменение атрибутов
            // ************************************
            // Подписка на изменение аргументов, которые были объявлены как кандидаты на запуск
            if (Module.ArgumentEngine.GetArgument(new Guid("d79128ec-5aa1-41e1-8183-210d4743985d")).IsStartScript == true && _Name != null)
                _Name.Advise(this);
            // If Name is also a start candidate, a change of Name alone sends an event again,
            // chosen by the current Value.
            if (Module.ArgumentEngine.GetArgument(new Guid("4ba23cfe-95a6-4e15-b148-a554d31e779f")).IsStartScript == true && _Value != null)
                _Value.Advise(this);
            _StartUserCode(); 
        }
        #endregion
        #region Beginning and end
        /// <summary>
        /// Остановка скрипта
        /// </summary>
        public void _Stop()
        {
            // User stop code runs before the inputs are unadvised.
            _StopUserCode();
            if (Module.ArgumentEngine.GetArgument(new Guid("d79128ec-5aa1-41e1-8183-210d4743985d")).IsStartScript == true && _Name != null)
                _Name.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("4ba23cfe-95a6-4e15-b148-a554d31e779f")).IsStartScript == true && _Value != null)
                _Value.Unadvise(this);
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
        /// Функция, реализующая логику скрипта, спроектированнного мнемосхемы 'Выполнить событие'
        /// Вызывается при изменении состояния входных атрибутов 
        /// </summary>
        /// <param name='sender'>Привязка входного атрибута, для которого изменилось состояние.</param>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // Each change sends exactly one event: Chosen when Value is true, Fulfilled when
                // it is false. Repeated notifications with the same Value send the same event
                // again.
                if (Value)
                {
                    // The third argument is an empty string and the parameter array is empty, so
                    // the event carries only Client, Name and the code.
                    AlarmServiceHelper.SendEvent(Client, Name,String.Empty, (int)AlarmServiceHelper.EventCode.Chosen, new object[]{});
                }
                else
                {
                    AlarmServiceHelper.SendEvent(Client, Name, String.Empty, (int)AlarmServiceHelper.EventCode.Fulfilled, new object[]{});
                }

            }
            catch (Exception ex)
            {
                // A failed send is logged as a warning and is not retried.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion
    }
}
