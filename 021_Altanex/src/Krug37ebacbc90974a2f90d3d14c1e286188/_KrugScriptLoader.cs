using System;
using Krug.ObjectModel.Trend;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.Tools.Logging;

namespace Krug37ebacbc90974a2f90d3d14c1e286188 //28
{
    /// <summary>
    /// Script that keeps 'Аномальная ситуация' in Value8 equal to "no monitored condition is
    /// active", both setting and clearing it.
    /// </summary>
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
        private Krug.Tools.Binding.BoundValue _Value6;  //Доступ к переменной 'Непрерывный поток'
        private Krug.Tools.Binding.BoundValue _Value7;  //Доступ к переменной 'Вентиляторы'

        private Krug.Tools.Binding.BoundValue _Value8;  //Доступ к переменной 'Аномальная ситуация'


        /// <summary>
        /// Inputs read through these getters. An unbound variable reads false and counts as
        /// inactive in the check.
        /// </summary>
        public bool Value   //Доступ к переменной 'Город заливает'
            {
            get
                {
                return _Value != null ? _Value.GetValue().AsBoolean : false;
                }
            }
        public bool Value1  //Доступ c переменной 'Комната обглодана'
            {
            get
                {
                return _Value1 != null ? _Value1.GetValue().AsBoolean : false;
                }
            }
        public bool Value2  ////Доступ к переменной 'ИБП Z5 рекуператор'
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
        public bool Value6  //Доступ к переменной 'Непрерывный поток'
            {
            get
                {
                return _Value6 != null ? _Value6.GetValue().AsBoolean : false;
                }
            }
        public bool Value7  //Доступ к переменной 'Вентиляторы'
            {
            get
                {
                return _Value7 != null ? _Value7.GetValue().AsBoolean : false;
                }
            }

        /// <summary>
        /// Output flag. Writes are ignored when the variable is not bound.
        /// </summary>
        public bool Value8  //Аномальная ситуация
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
        /// Binds all nine variables by Guid first, then subscribes the marked ones, then runs the
        /// start hook.
        /// </summary>
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
            {
            Module = module;
            Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
            _Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6a915cf8-ee63-431c-b582-c82ab8a30803"));
            _Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6f538309-d541-446a-91b9-f351ac84cf39"));
            _Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4c3dd59c-fec8-44dc-a381-6002a8f6b4cf"));
            _Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("0e30c6ae-72f6-4532-bc9f-baed57905704"));
            _Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("50cdd84c-0d6d-4f5f-bc17-0b63b933904f"));
            _Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("30d846d5-d88f-46e3-a63f-295c5f11e20c"));
            _Value6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("db773f46-23d6-4979-93a9-24fdd03a0995"));
            _Value7 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("75d34309-58de-483c-a8d0-e9c723558e7c"));
            _Value8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("658ab902-a1a2-4dcd-881e-46c1e034f7cc"));

            // Subscription requires both the IsStartScript mark and a bound value. _Stop mirrors
            // this condition exactly.
            if (Module.ArgumentEngine.GetArgument(new Guid("6a915cf8-ee63-431c-b582-c82ab8a30803")).IsStartScript && _Value != null)
                _Value.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Город заливает'
            if (Module.ArgumentEngine.GetArgument(new Guid("6f538309-d541-446a-91b9-f351ac84cf39")).IsStartScript && _Value1 != null)
                _Value1.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Комната обглодана'
            if (Module.ArgumentEngine.GetArgument(new Guid("4c3dd59c-fec8-44dc-a381-6002a8f6b4cf")).IsStartScript && _Value2 != null)
                _Value2.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'ИБП Z5 рекуператор'
            if (Module.ArgumentEngine.GetArgument(new Guid("0e30c6ae-72f6-4532-bc9f-baed57905704")).IsStartScript && _Value3 != null)
                _Value3.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'ИБП ТН рекуператор'
            if (Module.ArgumentEngine.GetArgument(new Guid("50cdd84c-0d6d-4f5f-bc17-0b63b933904f")).IsStartScript && _Value4 != null)
                _Value4.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Насосы подпитки'
            if (Module.ArgumentEngine.GetArgument(new Guid("30d846d5-d88f-46e3-a63f-295c5f11e20c")).IsStartScript && _Value5 != null)
                _Value5.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Минимум капель'
            if (Module.ArgumentEngine.GetArgument(new Guid("db773f46-23d6-4979-93a9-24fdd03a0995")).IsStartScript && _Value6 != null)
                _Value6.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Непрерывный поток'
            if (Module.ArgumentEngine.GetArgument(new Guid("75d34309-58de-483c-a8d0-e9c723558e7c")).IsStartScript && _Value7 != null)
                _Value7.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Вентиляторы'
            // The output is subscribed too. Writing Value8 can call the handler again, and it
            // recomputes the same result from unchanged inputs.
            if (Module.ArgumentEngine.GetArgument(new Guid("658ab902-a1a2-4dcd-881e-46c1e034f7cc")).IsStartScript && _Value8 != null)
                _Value8.Advise(this);  //Взводим ловушку для авторестарта скрипта при изменении 'Аномальная ситуация'
            _StartUserCode();
            }


        /// <summary>
        /// Runs the stop hook first, then removes each subscription under the same conditions used
        /// to add it.
        /// </summary>
        public void _Stop()
            {
            _StopUserCode();
            if (Module.ArgumentEngine.GetArgument(new Guid("6a915cf8-ee63-431c-b582-c82ab8a30803")).IsStartScript && _Value != null)
                _Value.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Город заливает'
            if (Module.ArgumentEngine.GetArgument(new Guid("6f538309-d541-446a-91b9-f351ac84cf39")).IsStartScript && _Value1 != null)
                _Value1.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Комната обглодана'
            if (Module.ArgumentEngine.GetArgument(new Guid("4c3dd59c-fec8-44dc-a381-6002a8f6b4cf")).IsStartScript && _Value2 != null)
                _Value2.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'ИБП Z5 рекуператор'
            if (Module.ArgumentEngine.GetArgument(new Guid("0e30c6ae-72f6-4532-bc9f-baed57905704")).IsStartScript && _Value3 != null)
                _Value3.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'ИБП ТН рекуператор'
            if (Module.ArgumentEngine.GetArgument(new Guid("50cdd84c-0d6d-4f5f-bc17-0b63b933904f")).IsStartScript && _Value4 != null)
                _Value4.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Насосы подпитки'
            if (Module.ArgumentEngine.GetArgument(new Guid("30d846d5-d88f-46e3-a63f-295c5f11e20c")).IsStartScript && _Value5 != null)
                _Value5.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Минимум капель'
            if (Module.ArgumentEngine.GetArgument(new Guid("db773f46-23d6-4979-93a9-24fdd03a0995")).IsStartScript && _Value6 != null)
                _Value6.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Непрерывный поток'
            if (Module.ArgumentEngine.GetArgument(new Guid("75d34309-58de-483c-a8d0-e9c723558e7c")).IsStartScript && _Value7 != null)
                _Value7.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Вентиляторы'
            if (Module.ArgumentEngine.GetArgument(new Guid("658ab902-a1a2-4dcd-881e-46c1e034f7cc")).IsStartScript && _Value8 != null)
                _Value8.Unadvise(this);  //Снимаем ловушку для авторестарта скрипта при изменении 'Аномальная ситуация'
            }
        #endregion




        #region a84fa2caf61c45d44f7926467de0f2a3(Стартуем пользовательский код)

        /// <summary>
        /// Empty hook. Any exception is logged as a warning and does not abort loading.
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

        #region bce2e00ef53b4f3d9323a1bc479ad57f(Заглушаем пользовательский код)

        /// <summary>
        /// Empty hook with the same warning-only guard.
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

        #region Kvitir
        //Кидывание события на квитирование
        public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender) //Аномальная ситуация
            {
            try
                {
                // Example: all eight false gives true; any single true gives false. So the flag
                // always follows the current inputs.
                if ((Value == false) && (Value1 == false) && (Value2 == false) && (Value3 == false) && (Value4 == false) && (Value5 == false) && (Value6 == false) && (Value7 == false))
                    {
                    Value8 = true;
                    }
                else
                    {
                    Value8 = false;
                    }
                }
            catch (Exception ex)
                {
                // Read or write failures are logged and swallowed, so the flag may keep its old
                // value after an error.
                Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
                }

            }
        #endregion

        }
}
