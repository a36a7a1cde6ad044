using System;
using System.Diagnostics;
using Krug.ObjectModel.Trends;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel.ScriptManaging;

namespace Galnemex
{
	/// <summary>
	/// Данный класс является контейнером для скрипта и не предназначен для редактирования.
	// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		/// <summary>
		/// Экземпляр дескриптора обрабатываемого клиента
		/// </summary>
		private ScriptDescriptor Client;
		
		/// <summary>
		/// Экземпляр объекта модуля скрипта
		/// </summary>
		private ScriptModule Module;

		/// <summary>
		/// Значение аргумента с именем "Value"
		/// </summary>
		public bool Value 
		{
			get
			{
				return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value;

		/// <summary>
		/// Значение аргумента с именем "Value1"
		/// </summary>
		public bool Value1 
		{
			get
			{
				return _Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value1;

		/// <summary>
		/// Значение аргумента с именем "Value2"
		/// </summary>
		public bool Value2 
		{
			get
			{
				return _Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean;
			}
			set
			{
			    // A write is dropped when the argument is unbound, so Value2 then keeps reading
			    // its default.
			    if (_Value2 != null) _Value2.SetValue(new AttributeValue(value));
			}
		}
		private BoundValue _Value2;
		
		/// <summary>
		/// Метод загрузки скрипта, не подлежащий редактированию
		/// </summary>
		/// <param name="module">Экземпляр скриптового модуля</param>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("351ecefa-38e6-4e72-9e78-f7b048f85a3e", "D"));
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("d5e95a28-abee-42f5-8ebe-a34ebc18fd95", "D"));
			_Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("b6bf7881-e132-427f-84eb-a5e29d8531ef", "D"));
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("351ecefa-38e6-4e72-9e78-f7b048f85a3e", "D")).IsStartScript && _Value != null) _Value.Advise(this);
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("d5e95a28-abee-42f5-8ebe-a34ebc18fd95", "D")).IsStartScript && _Value1 != null) _Value1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("b6bf7881-e132-427f-84eb-a5e29d8531ef", "D")).IsStartScript && _Value2 != null) _Value2.Advise(this);
			_StartUserCode();
		}

		/// <summary>
		/// Метод вызывается при выгрузке скрипта, не подлежащий редактированию
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("351ecefa-38e6-4e72-9e78-f7b048f85a3e", "D")).IsStartScript && _Value != null) _Value.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("d5e95a28-abee-42f5-8ebe-a34ebc18fd95", "D")).IsStartScript && _Value1 != null) _Value1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("b6bf7881-e132-427f-84eb-a5e29d8531ef", "D")).IsStartScript && _Value2 != null) _Value2.Unadvise(this);
		}

		private void _StartUserCode()
		{
			//+ В данный метод необходимо поместить код, выполняемый при запуске сценария
			try
			{

			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}			
		}

		private void _StopUserCode()
		{
			//+ В данный метод необходимо поместить код, выполняемый при остановке сценария
			try
			{

			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}			
		}
		
		#region IValueChangedCallback Members

		public void OnAttributeChanged(BoundValue sender)
		{
			
			try
			{
				// Value2 follows the OR of both inputs in both directions, so it is cleared as
				// soon as both inputs are false.
				if (this.Value || this.Value1)
				{					
					// If Value2 is itself subscribed, this write re-enters the handler. Because
					// the result depends only on Value and Value1, the repeat writes the same
					// value.
					this.Value2 = true;					
				}
				else
				    this.Value2 = false;
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		

		#endregion
	}
}
