/*
 * Combines eight boolean inputs into one boolean output. Whenever a subscribed input reports a
 * change, Value8 is set to true if any of Value through Value7 is true, and to false otherwise.
 * _KrugScriptLoad resolves every bound value by GUID from the module's argument engine. It then
 * hands this object to each bound value whose argument is flagged IsStartScript, and runs
 * _StartUserCode. _Stop runs _StopUserCode and then unadvises under the same conditions, so it
 * relies on Module from an earlier load. Each property reads its bound value on every access, so
 * the handler always works from current inputs.
 */
using System;
using Krug.ObjectModel;
using Krug.ObjectModel.Trends;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.ObjectModel.Enums;
using Krug.Shell.WpfShell.Controls.Visual.Charts.Trends;
using Krug.Shell.WpfShell.Controls.Visual.Charts.Trends.DataSource;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Documents;
using Krug.Tools.Enums;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.Extensions;
using Krug.Tools.Scripting.Providers;
using Krug.Tools.Services;

namespace Krug910d947ebddd4cb2a2e396f033768d71 {
    /// <summary>
    /// Объект, выполняющий пользовательский код сценариев, основных и обработчиков событий.
    /// 
    /// Объекты, принадлежащие сценарию:
    /// 
    /// Value - synchro.Alarm, Параметр поворота ПСА достиг уставки.Тревоги
    /// Value1 - synchro.Alarm, Синхронный двигатель 1-го каскада была остановлена во вре поворотом лопахт.Тревоги
    /// Value2 - synchro.Warning, Осевая вершина оборотов ротора 1-го каскада МПЦ.Предупреждения
    /// Value3 - synchro.Warning, Радиальная вершина оборотов ротора 1-го каскада МПЦ.Предупреждения
    /// Value4 - synchro.Warning, Осевая вершина оборотов ротора 2-го и 3-го каскада МПЦ.Предупреждения
    /// Value5 - synchro.Warning, Радиальная вершина оборотов ротора 2-го и 3-го каскада МПЦ.Предупреждения
    /// Value6 - synchro.Warning, Вторчиный контур пароконденсатора.Предупреждения
    /// Value7 - synchro, ODNOVREM.Тревоги
    /// Value8 - synchro, Пускается СБ.Тревоги
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        ScriptDescriptor Client;
        ScriptModule Module;
        
        /// <summary>
        /// Null until _KrugScriptLoad runs, and stays null if the engine returns no bound value for
        /// its GUID; every getter below checks for that case.
        /// </summary>
        BoundValue _Value;
        public bool Value
        {
            get
            {
                // When unbound, returns the Boolean of a freshly built Boolean AttributeValue
                // instead of throwing; otherwise it reads the bound value's current value on each
                // call, with no caching.
                return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean;
            }
        }
        BoundValue _Value1;
        public bool Value1
        {
            get
            {
                return _Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean;
            }
        }
        BoundValue _Value2;
        public bool Value2
        {
            get
            {
                return _Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean;
            }
        }
        BoundValue _Value3;
        public bool Value3
        {
            get
            {
                return _Value3 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value3.GetValue().AsBoolean;
            }
        }
        BoundValue _Value4;
        public bool Value4
        {
            get
            {
                return _Value4 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value4.GetValue().AsBoolean;
            }
        }
        BoundValue _Value5;
        public bool Value5
        {
            get
            {
                return _Value5 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value5.GetValue().AsBoolean;
            }
        }
        BoundValue _Value6;
        public bool Value6
        {
            get
            {
                return _Value6 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value6.GetValue().AsBoolean;
            }
        }
        BoundValue _Value7;
        public bool Value7
        {
            get
            {
                return _Value7 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value7.GetValue().AsBoolean;
            }
        }
        /// <summary>
        /// Value8 is the output: OnAttributeChanged writes the OR of the eight inputs into it, and
        /// it is the only property with a setter.
        /// </summary>
        BoundValue _Value8;
        public bool Value8
        {
            get
            {
                return _Value8 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value8.GetValue().AsBoolean;
            }
            set
            {
                // With no binding, the write is dropped silently, so the computed result is lost
                // without any log entry.
                if (_Value8 != null) _Value8.SetValue(new AttributeValue(value));
            }
        }
        
        
        /// <summary>
        /// Метод, который вызывается непосредственно перед вызовом метода _RunProcess.
        /// Объявите локальные переменные, необходимые для сценария.
        /// Реализуйте обработку пользовательских методов. Такие методы не будут зарегистрированы в Инструментальном средстве, но смогут быть вызваны другими
        /// методами и сценариями.
        /// Добавьте код инициализации объектов, не принадлежащих данному компоненту, в методе _StartUserCode.
        /// </summary>
        /// <param name="module">Экземпляр компонента, выполняющий данный сценарий.</param>
        public void _KrugScriptLoad(ScriptModule module) {
            Module = module;
            // Throws InvalidCastException if module.Client is not a ScriptDescriptor, which ends
            // the load before any subscription is made.
            Client = (ScriptDescriptor)module.Client;
            // All nine bound values are fetched before any Advise call. If a change callback
            // arrives while subscribing, it still finds every field the handler reads already
            // assigned, instead of reading nulls and falling back to defaults. The cast throws
            // InvalidCastException if the engine is not an ArgumentEngineWithBoundValues.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("730aa315-1eed-48b8-b56e-78c6bbeea804"));
            _Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("41b817f7-6b84-4b17-9f4f-f3ac158fa247"));
            _Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5e06d470-7077-4bb8-8743-7cc77fe62338"));
            _Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("21c5f32c-6007-422d-a439-529ca7cbf737"));
            _Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("65e3b1d4-4a99-4e30-9745-e529486d4793"));
            _Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("96fe2578-e951-444e-a145-d71a6e4fbc6f"));
            _Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("882c862c-8e24-4c47-a0ed-a132ad9435db"));
            _Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b8aa3e72-4629-4c20-9bb2-102acbb7e30f"));
            _Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a8301470-5fe8-4c69-b69a-3f084164b040"));
            // A bound value is advised only when its argument is flagged IsStartScript and it is
            // not null. An unflagged input is still read by the handler, but its own changes do
            // not start it. Value8 follows the same rule.
            if (Module.ArgumentEngine.GetArgument(new Guid("730aa315-1eed-48b8-b56e-78c6bbeea804")).IsStartScript && _Value != null) _Value.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("41b817f7-6b84-4b17-9f4f-f3ac158fa247")).IsStartScript && _Value1 != null) _Value1.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("5e06d470-7077-4bb8-8743-7cc77fe62338")).IsStartScript && _Value2 != null) _Value2.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("21c5f32c-6007-422d-a439-529ca7cbf737")).IsStartScript && _Value3 != null) _Value3.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("65e3b1d4-4a99-4e30-9745-e529486d4793")).IsStartScript && _Value4 != null) _Value4.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("96fe2578-e951-444e-a145-d71a6e4fbc6f")).IsStartScript && _Value5 != null) _Value5.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("882c862c-8e24-4c47-a0ed-a132ad9435db")).IsStartScript && _Value6 != null) _Value6.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("b8aa3e72-4629-4c20-9bb2-102acbb7e30f")).IsStartScript && _Value7 != null) _Value7.Advise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("a8301470-5fe8-4c69-b69a-3f084164b040")).IsStartScript && _Value8 != null) _Value8.Advise(this);
            // Runs last, after every subscription is in place.
            _StartUserCode();
        }

        #region Method _StopUserCode

        /// <summary>
        /// Метод, вызываемый непосредственно перед остановкой выполнения сценария или
        /// перекомпиляцией проекта.
        /// Вызывает метод _StopUserCode, в котором объект может реализовать код деинициализации объектов, не 
        /// принадлежащих данному компоненту.
        /// Все подключения к DDE-серверу, установленные в методе _StartUserCode, будут закрыты автоматически.
        /// </summary>
        public void _Stop()
        {
            // User teardown runs first, while the subscriptions are still active. The Unadvise
            // conditions below repeat the Advise conditions with the same GUIDs. Changing one list
            // without the other leaves a subscription behind or unadvises one that was never made.
            _StopUserCode();
            if (Module.ArgumentEngine.GetArgument(new Guid("730aa315-1eed-48b8-b56e-78c6bbeea804")).IsStartScript && _Value != null) _Value.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("41b817f7-6b84-4b17-9f4f-f3ac158fa247")).IsStartScript && _Value1 != null) _Value1.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("5e06d470-7077-4bb8-8743-7cc77fe62338")).IsStartScript && _Value2 != null) _Value2.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("21c5f32c-6007-422d-a439-529ca7cbf737")).IsStartScript && _Value3 != null) _Value3.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("65e3b1d4-4a99-4e30-9745-e529486d4793")).IsStartScript && _Value4 != null) _Value4.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("96fe2578-e951-444e-a145-d71a6e4fbc6f")).IsStartScript && _Value5 != null) _Value5.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("882c862c-8e24-4c47-a0ed-a132ad9435db")).IsStartScript && _Value6 != null) _Value6.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("b8aa3e72-4629-4c20-9bb2-102acbb7e30f")).IsStartScript && _Value7 != null) _Value7.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(new Guid("a8301470-5fe8-4c69-b69a-3f084164b040")).IsStartScript && _Value8 != null) _Value8.Unadvise(this);
        }

        #endregion

        #region Method _StartUserCode

        private void _StartUserCode()
		{
			// Hook for initializing outside objects; any exception is logged as a warning with
			// event id 0 and not rethrown, so the load still completes.
			try
			{
			}
			catch (Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		#endregion

		private void _StopUserCode()
		{
			// Teardown hook; exceptions are logged and swallowed so that _Stop still goes on to
			// unadvise every bound value.
			try
			{
			}
			catch (Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Ignores sender and recomputes from all eight inputs, so the result is the same whichever
		/// input changed.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// The OR short-circuits at the first true input and reads no further. Example:
				// with Value and Value1 false and Value2 true, Value8 becomes true without Value3
				// to Value7 being read. Later, when Value2 is false and all the others are false,
				// the next callback writes false.
				if (Value || Value1 || Value2 || Value3 || Value4 || Value5 || Value6 || Value7)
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
				// Any failure reading an input or writing Value8 is logged as a warning and
				// dropped, leaving Value8 at whatever it held before.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
	}
}
