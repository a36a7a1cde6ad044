using System;
using Krug.ObjectModel.Trend;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.Tools.Logging;

namespace Krugcc3f41d937de4453b08a470960573d4e //24
{
    public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
    {
        #region Generated 

        Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        Krug.Tools.Scripting.ScriptModule Module;
        private Krug.Tools.Binding.BoundValue _Value;   //Доступ к переменной 'Город заливает'
        private Krug.Tools.Binding.BoundValue _Value1;  //Доступ к переменной 'Комната обглодана'
        private Krug.Tools.Binding.BoundValue _Value2;  //Доступ к переменной 'ИБП Z5 рекуператор'
        private Krug.Tools.Binding.BoundValue _Value3;  //Доступ к переменной 'ИБП ТН рекуператор'
        private Krug.Tools.Binding.BoundValue _Value4;  //Доступ к переменной 'Насосы подпитки'
        private Krug.Tools.Binding.BoundValue _Value5;  //Доступ к переменной 'Минимум капель'
        /// <summary>
        /// Script that raises a summary flag in Value8 when none of the eight monitored inputs is
        /// active; it never clears that flag itself.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value6;  //Доступ к переменной 'Вентиляторы'
        private Krug.Tools.Binding.BoundValue _Value7;  //Доступ к переменной 'Непрерывный поток'
        private Krug.Tools.Binding.BoundValue _Value8;  //Доступ к переменной 'Инф аварии СМ'


        /// <summary>
        /// Read-only view of an input. An unbound variable reads as false, so the summary check
        /// treats it as an inactive condition.
        /// </summary>
        public bool Value   //Доступ к переменной 'Город заливает'
            {
            get
                {
                return _Value != null ? _Value.GetValue().AsBoolean : false;
                }
            }
        public bool Value1  //Доступ к переменной 'Комната обглодана'
            {
            get
                {
                return _Value1 != null ? _Value1.GetValue().AsBoolean : false;
                }
            }
        public bool Value2  //Доступ к переменной 'ИБП Z5 рекуператор'
            {
            get
                {
                return _Value2 != null ? _Value2.GetValue().AsBoolean : false;
                }
            }
        public bool Value3  //Доступ к переменной 'ИБП ТН рекуператор'
            {
            get
                {
                return _Value3 != null ? _Value3.GetValue().AsBoolean : false;
                }
            }
        public bool Value4  //Доступ к переменной 'Насосы подпитки'
            {
            get
                {
                return _Value4 != null ? _Value4.GetValue().AsBoolean : false;
                }
            }
        public bool Value5  //Доступ к переменной 'Минимум капель'
            {
            get
                {
                return _Value5 != null ? _Value5.GetValue().AsBoolean : false;
                }
            }
        public bool Value6  //Доступ к переменной 'Вентиляторы'
            {
            get
                {
                return _Value6 != null ? _Value6.GetValue().AsBoolean : false;
                }
            }
        public bool Value7  //Доступ к переменной 'Непрерывный поток'
            {
            get
                {
                return _Value7 != null ? _Value7.GetValue().AsBoolean : false;
                }
            }
        /// <summary>
        /// Value8 is the only output here and the only property with a setter. Writes are dropped
        /// silently when the variable is not bound.
        /// </summary>
        public bool Value8  //Доступ к переменной 'Инф аварии СМ'
            {
            get
                {
                return _Value8 != null ? _Value8.GetValue().AsBoolean : false;
                }
            set
                {
                if (_Value8 != null)
                    _Value8.SetValue(new Krug.Tools.AttributeValue(value));
                }
            }

        /// <summary>
        /// Binds every variable by its argument Guid before any callback is registered, so the
        /// handler never sees a null field that is still waiting to be assigned.
        /// </summary>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
            {
            Module = module;
            Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("62c662c7-1788-41fd-ba00-67a4c77da286"));
            _Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("bf986a0d-de5b-4769-8448-0b606ac95a03"));
            _Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("54352f9d-89e5-48cf-ae3b-26dfc7b8a870"));
            _Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a179940a-ff62-4f5d-8281-8e75f09caa40"));
            _Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("81ff9d54-0e70-46e1-b2c0-86da65ff528b"));
            _Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("79eed8c3-8f31-4ad4-9ae3-067f037609ca"));
            _Value6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a6ebe809-3297-45ac-a7e9-6f67dda58a17"));
            _Value7 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c87bbbaa-1436-45af-9195-723c2c1e4425"));
            _Value8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7fb9047b-c89c-4a07-a765-a14a76cb4153"));

            // A variable is subscribed only when its argument is marked IsStartScript and it is
            // bound. _Stop checks the same condition, so each Advise has a matching Unadvise.
            if (Module.ArgumentEngine.GetArgument(new Guid("62c662c7-1788-41fd-ba00-67a4c77da286")).IsStartScript && _Value != null)
                _Value.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Город заливает'
            if (Module.ArgumentEngine.GetArgument(new Guid("bf986a0d-de5b-4769-8448-0b606ac95a03")).IsStartScript && _Value1 != null)
                _Value1.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Комната обглодана'
            if (Module.ArgumentEngine.GetArgument(new Guid("54352f9d-89e5-48cf-ae3b-26dfc7b8a870")).IsStartScript && _Value2 != null)
                _Value2.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'ИБП Z5 рекуператор'
            if (Module.ArgumentEngine.GetArgument(new Guid("a179940a-ff62-4f5d-8281-8e75f09caa40")).IsStartScript && _Value3 != null)
                _Value3.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'ИБП ТН рекуператор'
            if (Module.ArgumentEngine.GetArgument(new Guid("81ff9d54-0e70-46e1-b2c0-86da65ff528b")).IsStartScript && _Value4 != null)
                _Value4.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Насосы подпитки'
            if (Module.ArgumentEngine.GetArgument(new Guid("79eed8c3-8f31-4ad4-9ae3-067f037609ca")).IsStartScript && _Value5 != null)
                _Value5.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Минимум капель'
            if (Module.ArgumentEngine.GetArgument(new Guid("a6ebe809-3297-45ac-a7e9-6f67dda58a17")).IsStartScript && _Value6 != null)
                _Value6.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Вентиляторы'
            if (Module.ArgumentEngine.GetArgument(new Guid("c87bbbaa-1436-45af-9195-723c2c1e4425")).IsStartScript && _Value7 != null)
                _Value7.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Непрерывный поток'
            // The output Value8 is subscribed too, so writing it can call OnAttributeChanged
            // again. The same inputs give the same write, so a repeat changes nothing.
            if (Module.ArgumentEngine.GetArgument(new Guid("7fb9047b-c89c-4a07-a765-a14a76cb4153")).IsStartScript && _Value8 != null)
                _Value8.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Инф аварии СМ'
            // Runs after all subscriptions are in place, so user start code can rely on the bound
            // fields.
            _StartUserCode();
            }


        /// <summary>
        /// User stop code runs while the subscriptions are still active. The Unadvise calls that
        /// follow repeat the exact conditions used in _KrugScriptLoad.
        /// </summary>
        public void _Stop()
            {
            _StopUserCode();
            if (Module.ArgumentEngine.GetArgument(new Guid("62c662c7-1788-41fd-ba00-67a4c77da286")).IsStartScript && _Value != null)
                _Value.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Город заливает'
            if (Module.ArgumentEngine.GetArgument(new Guid("bf986a0d-de5b-4769-8448-0b606ac95a03")).IsStartScript && _Value1 != null)
                _Value1.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Комната обглодана'
            if (Module.ArgumentEngine.GetArgument(new Guid("54352f9d-89e5-48cf-ae3b-26dfc7b8a870")).IsStartScript && _Value2 != null)
                _Value2.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'ИБП Z5 рекуператор'
            if (Module.ArgumentEngine.GetArgument(new Guid("a179940a-ff62-4f5d-8281-8e75f09caa40")).IsStartScript && _Value3 != null)
                _Value3.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'ИБП ТН рекуператор'
            if (Module.ArgumentEngine.GetArgument(new Guid("81ff9d54-0e70-46e1-b2c0-86da65ff528b")).IsStartScript && _Value4 != null)
                _Value4.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Насосы подпитки'
            if (Module.ArgumentEngine.GetArgument(new Guid("79eed8c3-8f31-4ad4-9ae3-067f037609ca")).IsStartScript && _Value5 != null)
                _Value5.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Минимум капель'
            if (Module.ArgumentEngine.GetArgument(new Guid("a6ebe809-3297-45ac-a7e9-6f67dda58a17")).IsStartScript && _Value6 != null)
                _Value6.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Вентиляторы'
            if (Module.ArgumentEngine.GetArgument(new Guid("c87bbbaa-1436-45af-9195-723c2c1e4425")).IsStartScript && _Value7 != null)
                _Value7.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Непрерывный поток'
            if (Module.ArgumentEngine.GetArgument(new Guid("7fb9047b-c89c-4a07-a765-a14a76cb4153")).IsStartScript && _Value8 != null)
                _Value8.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Инф аварии СМ'
            }
            #endregion




        #region ActionTemplateName(Стартуем пользовательский код)

        /// <summary>
        /// Empty hook. The try/catch logs any exception as a warning, so a failure here does not
        /// stop the load.
        /// </summary>
        private void _StartUserCode()
            {
            try
                {
                }
            catch (Exception ex)
                {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }

        #endregion
        #region ActionTemplateName(Заглушаем пользовательский код)

        /// <summary>
        /// Empty hook with the same logging guard as the start hook.
        /// </summary>
        private void _StopUserCode()
            {
            try
                {
                }
            catch (Exception ex)
                {
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }

        #endregion

        #region ResourceExpression(f6d6f86f-5234-41b7-b8d3-b72156fed1b8 == 13)

        //Кидывается инфа на события

        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender) //Город заливает
            {
            try
                {
                // Every input must read false for the flag to be raised. An unbound input reads
                // false, so it never blocks the flag. Example: all eight false gives Value8 =
                // true; if any one is true, nothing is written.
                if ((Value == false) && (Value1 == false) && (Value2 == false) && (Value3 == false) && (Value4 == false) && (Value5 == false) && (Value6 == false) && (Value7 == false))
                    {
                    // Only true is ever written here. Once set, Value8 stays true even after an
                    // input becomes active, unless something else clears it.
                    Value8 = true;
                    }
                }
            catch (Exception ex)
                {
                // Exceptions from reading or writing the variables are logged as warnings and
                // swallowed, so the callback never throws back into the binding layer.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }
            }

        #endregion




        }
}
