using System;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using ScriptObjectingTypes = Krug.Tools.Scripting.ScriptObjectingTypes;

namespace Peltafen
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
        /// <summary>
        /// An unbound input reads as a freshly built Boolean AttributeValue, so the check below
        /// still runs.
        /// </summary>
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
        // Описатель атрибута Krug.a293ddb4d114496f82f0ac688ecdbfa0
        /// <summary>
        /// Описатель атрибута Krug.a293ddb4d114496f82f0ac688ecdbfa0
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
            // Writes are dropped when the output binding is missing.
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
            // Module must be set first, because all lookups below go through
            // Module.ArgumentEngine.
            this.Module = module; // привязка к Менеджеру оперативной базы
            this.Client = (global::Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
            // *************************************************************************
            // * Привязки атрибутов (Value)
            // *************************************************************************
            this._Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5eb3d23e-f2c8-4e2c-af43-91c67698f8ed")); 
            // *************************************************************************
            // * Привязки атрибутов (Value1)
            // *************************************************************************
            this._Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("cb76fbd3-fc70-478b-9ff7-b70828700d18")); 
            // *************************************************************************
            // * Привязки атрибутов (Value2)
            // *************************************************************************
            this._Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("e7639aa9-ff74-4a28-a3b6-579e71bdb075")); 
            // *************************************************************************
            // * Привязки атрибутов (Value3)
            // *************************************************************************
            this._Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("8015a5d3-7e90-42eb-b492-2ad14e074add")); 
            // *************************************************************************
            // * Привязки атрибутов (Value4)
            // *************************************************************************
            this._Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("16518aed-8acb-44e8-8019-c67a7c6f23f7")); 
            // *************************************************************************
            // * Привязки атрибутов (Value5)
            // *************************************************************************
            this._Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6cafa7c1-d9b6-47a0-b940-828a2538ecfd")); 
            // *************************************************************************
            // * Привязки атрибутов (Value6)
            // *************************************************************************
            this._Value6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("285ea9c5-2982-4445-a48a-6ca842b000f7")); 
            // *************************************************************************
            // * Привязки атрибутов (Value7)
            // *************************************************************************
            this._Value7 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f7379454-843f-431c-9ace-8302bd6e418e")); 
            // *************************************************************************
            // * Привязки атрибутов (Value8)
            // *************************************************************************
            this._Value8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("bdbfa97a-ea62-431e-8af4-8d7cd961a3b8")); 
            // ************************************
            // * Подписка на изменение атрибутов
            // ************************************
            // Подписка на изменение аргументов, которые были объявлены как кандидаты на запуск
            if (Module.ArgumentEngine.GetArgument(new Guid("5eb3d23e-f2c8-4e2c-af43-91c67698f8ed")).IsStartScript == true && _Value != null)
                _Value.Advise(this);
            // An input that is not a start candidate, or has no binding, is still read when the
            // check runs, but its own changes never trigger the check.
            if (Module.ArgumentEngine.GetArgument(new Guid("cb76fbd3-fc70-478b-9ff7-b70828700d18")).IsStartScript == true && _Value1 != null)
                _Value1.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("e7639aa9-ff74-4a28-a3b6-579e71bdb075")).IsStartScript == true && _Value2 != null)
                _Value2.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("8015a5d3-7e90-42eb-b492-2ad14e074add")).IsStartScript == true && _Value3 != null)
                _Value3.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("16518aed-8acb-44e8-8019-c67a7c6f23f7")).IsStartScript == true && _Value4 != null)
                _Value4.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("6cafa7c1-d9b6-47a0-b940-828a2538ecfd")).IsStartScript == true && _Value5 != null)
                _Value5.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("285ea9c5-2982-4445-a48a-6ca842b000f7")).IsStartScript == true && _Value6 != null)
                _Value6.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("f7379454-843f-431c-9ace-8302bd6e418e")).IsStartScript == true && _Value7 != null)
                _Value7.Advise(this);
            // If the output Value8 is a start candidate, each write to it calls OnAttributeChanged
            // again. That pass sees the same inputs and writes the same value.
            if (Module.ArgumentEngine.GetArgument(new Guid("bdbfa97a-ea62-431e-8af4-8d7cd961a3b8")).IsStartScript == true && _Value8 != null)
                _Value8.Advise(this);
            // User start code runs after the subscriptions, so change events may already arrive.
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
            // These tests repeat the ones used when advising, so only bindings that were advised
            // get unadvised.
            if (Module.ArgumentEngine.GetArgument(new Guid("5eb3d23e-f2c8-4e2c-af43-91c67698f8ed")).IsStartScript == true && _Value != null)
                _Value.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("cb76fbd3-fc70-478b-9ff7-b70828700d18")).IsStartScript == true && _Value1 != null)
                _Value1.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("e7639aa9-ff74-4a28-a3b6-579e71bdb075")).IsStartScript == true && _Value2 != null)
                _Value2.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("8015a5d3-7e90-42eb-b492-2ad14e074add")).IsStartScript == true && _Value3 != null)
                _Value3.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("16518aed-8acb-44e8-8019-c67a7c6f23f7")).IsStartScript == true && _Value4 != null)
                _Value4.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("6cafa7c1-d9b6-47a0-b940-828a2538ecfd")).IsStartScript == true && _Value5 != null)
                _Value5.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("285ea9c5-2982-4445-a48a-6ca842b000f7")).IsStartScript == true && _Value6 != null)
                _Value6.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("f7379454-843f-431c-9ace-8302bd6e418e")).IsStartScript == true && _Value7 != null)
                _Value7.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("bdbfa97a-ea62-431e-8af4-8d7cd961a3b8")).IsStartScript == true && _Value8 != null)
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
                // Unlike a one-way mask, this keeps Value8 an exact mirror of the inputs. It is
                // true only when Value through Value7 are all false; any single true input makes
                // it false. Example: all false gives true, and then Value5 turning true gives
                // false.
                if (Value == false && Value1 == false && Value2 == false && Value3 == false && Value4 == false && Value5 == false && Value6 == false && Value7 == false)
                    Value8 = true;
                else
                    Value8 = false;
            }
            catch (Exception ex)
            {
                // A failed read or write is logged and swallowed, and Value8 keeps its last value.
                Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }
        }
        #endregion
    }
}
