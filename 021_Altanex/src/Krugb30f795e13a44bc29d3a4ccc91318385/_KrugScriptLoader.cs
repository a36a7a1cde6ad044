#pragma warning disable 1591

namespace Krugb30f795e13a44bc29d3a4ccc91318385
{
	/// <summary>
	/// Класс, загружающий привязки атрибутов для скрипта 'диспет_яндекс'.
	/// </summary>
	public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Binding.IValueChangedCallback,
		Krug.Tools.Scripting.IStandartScript
	{
		/// <summary>
		/// Текущий объект Krug.ObjectModel.ScriptManaging.ScriptDescriptor для данного скрипта.
		/// </summary>
		private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client = null;
		/// <summary>
		/// Текущий объект Krug.Tools.Scripting.ScriptModule для данного скрипта.
		/// </summary>
		private Krug.Tools.Scripting.ScriptModule Module = null;

		/// <summary>
		/// Кэшированная ссылка на текущую привязку атрибута 'Имя' в объекте 'диспет_яндекс'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Name = null;
		/// <summary>
		/// Получение или переопределение текущего значения атрибута 'Имя' объекта 'диспет_яндекс'.
		/// </summary>
		/// <value>
		/// Строковое значение, предоставляемое текущей привязкой (или связанное с ней выражением).
		/// </value>
		public string Name { get { if (_Name == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.String)).AsString; else return _Name.GetValue().AsString; } set { if (_Name != null) _Name.SetValue(new Krug.Tools.AttributeValue(value)); } }
		/// <summary>
		/// Кэшированная ссылка на текущую привязку атрибута 'Value' в объекте 'диспет_яндекс'.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value = null;
		/// <summary>
		/// Получение или переопределение текущего значения атрибута 'Value' объекта 'диспет_яндекс'.
		/// </summary>
		/// <value>
		/// Булево значение, предоставляемое текущей привязкой (или связанное с ней выражением).
		/// </value>
		public bool Value { get { if (_Value == null) return (new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean)).AsBoolean; else return _Value.GetValue().AsBoolean; } }

		/// <summary>
		/// Обеспечивает инициализацию скрипта.
		/// </summary>
		/// <remarks>
		/// Выполняется один раз в начале жизненного цикла загрузки.
		/// </remarks>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			// Module must be set before _Stop can run, since _Stop reads it.
			Module = module;
			Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;

			_Name = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{b1469f9c-69cf-4cb5-b423-3c78c42dcd83}"));// 'Имя'
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("{6c005ac6-8e1b-4179-877c-5e511d861f9f}"));// 'Value'
			// Name is advised too, so a change of the name alone also runs OnAttributeChanged and
			// sends an event for the current Value.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{b1469f9c-69cf-4cb5-b423-3c78c42dcd83}")).IsStartScript && !(_Name == null))
				_Name.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{6c005ac6-8e1b-4179-877c-5e511d861f9f}")).IsStartScript && !(_Value == null))
				_Value.Advise(this);

			_StartUserCode();
		}

		/// <summary>
		/// Обеспечивает подготовку скрипта к закрытию.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();

			// Unadvise repeats the load conditions so only attached handlers are removed.
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{b1469f9c-69cf-4cb5-b423-3c78c42dcd83}")).IsStartScript && !(_Name == null))
				_Name.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("{6c005ac6-8e1b-4179-877c-5e511d861f9f}")).IsStartScript && !(_Value == null))
				_Value.Unadvise(this);
		}

		/// <summary>
		/// Подгружает пользовательские методы, объявленные в данном скрипте.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch (System.Exception ex_)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ex_)));
			}
		}

		/// <summary>
		/// Выгружает пользовательские методы, объявленные в данном скрипте.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch (System.Exception ex_)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ex_)));
			}
		}

		/// <summary>
		/// Вызывается при обновлении значения, предоставляемого какой-либо из привязок атрибутов данного скрипта.
		/// </summary>
		public void OnAttributeChanged(Krug.Tools.Binding.BoundValue sender)
		{
			try
			{
				// Every notification sends an event, not only real transitions: a repeated true,
				// or a change of Name, sends code 21 again.
				if (Value == true)
				{
					// Code 21 is sent while Value is true and code 22 otherwise, each with the
					// current Name as the source and an empty argument list.
					Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client, Name, "рычаг вр4", 21, new object[] {});
				}
				else {
					// An unbound Value reads as the Boolean default and lands here, sending code
					// 22.
					Krug.ObjectModel.AlarmServiceInterfaces.AlarmServiceHelper.SendEvent(Client, Name, "рычаг вр4", 22, new object[] {});
				}
			}
			catch (System.Exception ex_)
			{
				// A failed SendEvent is logged as a warning and not retried, so that event is
				// lost.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ((object)(ex_)));
			}
		}
	}
}
#pragma warning restore 1591
