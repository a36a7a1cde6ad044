using System;
using Krug.Tools;
using Krug.Scada.Core.BoundValues;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Diagnostics;
using System.Timers;
using Krug.Tools.Logging;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel.ScriptManaging;

namespace Sybevo
{
	/// <summary>
	/// Класс исполняемого скрипта
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback, Krug.Tools.Scripting.IStandartScript
	{
		/// <summary>
		/// Set once in _KrugScriptLoad and read nowhere else in this class.
		/// </summary>
		ScriptDescriptor Client;
		Krug.Tools.Scripting.ScriptModule Module;
		
		Krug.Tools.Binding.BoundValue _Value;
		
		Krug.Tools.Binding.BoundValue _Value1;
		
		/// <summary>
		/// Value and Value1 are inputs; _Value2 is the output flag and is also advised as an
		/// argument.
		/// </summary>
		Krug.Tools.Binding.BoundValue _Value2;
		
		[ScriptArgument(05, "Площадка_15102023.ФОТ_-_Перезагрузка_ПЛК")]
		public bool Value
		{
			get
			{
				// An unbound input reads as the default of a new Bool AttributeValue, so a missing
				// binding counts the same as a signal that is not set.
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
		}
		
		[ScriptArgument(06, "Площадка_15102023.ФОТ_-_Отказ_системной_шины")]
		public bool Value1
		{
			get
			{
				if (_Value1 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value1.GetValue().AsBoolean;
			}
		}
		
		[ScriptArgument(07, "Площадка_15102023.ФОТ_-_Авария_объекты")]
		public bool Value2
		{
			get
			{
				if (_Value2 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value2.GetValue().AsBoolean;
			}
			set
			{
				// An unbound output makes the write a silent no-op.
				if (_Value2 != null)
					_Value2.SetValue(new AttributeValue(value));
			}
		}
		
		/// <summary>
		/// Вызывается перед запуском скрипта.
		/// </summary>
		/// <param name="module">
		/// Класс, в котором содержатся данные о текущем запуске скрипта.
		/// Например, в свойстве ArgumentEngine содержатся значения всех аргументов скрипта. 
		/// Кроме того, этот класс содержит методы для взаимодействия со скриптом:
		/// _PrintLine(string format, params object[] args) - аналогична string.Format, пишет протокол работы скрипта в окно редактора скрипта.
		/// _Compile() - компилирует текущий текст скрипта. Возвращает false, если компиляция завершилась с ошибкой.
		/// _StartScript() - вызывает запуск текущего текста скрипта.
		/// _GetLastException() - возвращает последнее исключение, возникшее при запуске скрипта.
		/// </param>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)	//	Функция вызывается при инициализации скрипта.
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			// Each Guid must match the one in the IsStartScript checks below and in _Stop.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5f819722-da56-44b0-9878-47eb66cb74de"));
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a15284f3-e771-4583-9bdc-64cb3e8dc902"));
			_Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4d11a509-a766-4e6f-8177-67a65f59373f"));
			
			if( Module.ArgumentEngine.GetArgument(new Guid("5f819722-da56-44b0-9878-47eb66cb74de")).IsStartScript
				&& _Value != null )
					_Value.Advise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("a15284f3-e771-4583-9bdc-64cb3e8dc902")).IsStartScript
				&& _Value1 != null )
					_Value1.Advise(this);
			
			// With Value2 advised, writing it in OnAttributeChanged calls the callback again. The
			// recomputed value is identical, so this ends after one extra pass.
			if( Module.ArgumentEngine.GetArgument(new Guid("4d11a509-a766-4e6f-8177-67a65f59373f")).IsStartScript
				&& _Value2 != null )
					_Value2.Advise(this);
			
			_StartUserCode();
		}
		
		public void _Stop()
		{
			// User stop code runs before unadvising, so callbacks can still arrive during it.
			_StopUserCode();
			
			if( Module.ArgumentEngine.GetArgument(new Guid("5f819722-da56-44b0-9878-47eb66cb74de")).IsStartScript
				&& _Value != null )
					_Value.Unadvise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("a15284f3-e771-4583-9bdc-64cb3e8dc902")).IsStartScript
				&& _Value1 != null )
					_Value1.Unadvise(this);
			
			if( Module.ArgumentEngine.GetArgument(new Guid("4d11a509-a766-4e6f-8177-67a65f59373f")).IsStartScript
				&& _Value2 != null )
					_Value2.Unadvise(this);
			
		}
#region UserSource
		private void _StartUserCode()
		{
			try {
// =    Ваш код здесь.    ========================
			} catch (Exception ex) {
				// Exceptions are logged as warnings and swallowed.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}// end catch
		}

		private void _StopUserCode()
		{
			try {
// =    Ваш код здесь.    ========================
			} catch (Exception ex) {
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}// end catch
		}
#endregion
		/// <summary>
		/// Ignores sender and recomputes from both inputs, so it is correct no matter which value
		/// changed.
		/// </summary>
		public void OnAttributeChanged( Krug.Tools.Binding.BoundValue sender )
		{
			try {
				// =    Ваш код здесь.    ========================
				if(!Value && !Value1)
				{
					// True only when both inputs read false. For example, false/false gives true,
					// and any true input gives false.
					Value2 = true;
				}
				else
				{
					Value2 = false;
				}
				// =    Конец кода.    ========================
			} catch (Exception ex) {
				// A failed read or write leaves Value2 at its last written state.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}// end catch
		}
	}
}
