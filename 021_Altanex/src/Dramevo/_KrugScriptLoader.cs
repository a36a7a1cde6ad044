using System;
using System.Diagnostics;
using Krug.ObjectModel.Trends;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel.ScriptManaging;

namespace Dramevo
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
		public float Value1 
		{
			get
			{
				return _Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Single).AsSingle : _Value1.GetValue().AsSingle;
			}
			set
			{
			    if (_Value1 != null) _Value1.SetValue(new AttributeValue(value));
			}
		}
		private BoundValue _Value1;
		
		/// <summary>
		/// Метод загрузки скрипта, не подлежащий редактированию
		/// </summary>
		/// <param name="module">Экземпляр скриптового модуля</param>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("1aa520f0-f539-4385-94d5-0bf98cc573f2", "D"));
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("6791a0ca-3679-4f72-af31-6a0129b3203b", "D"));
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("1aa520f0-f539-4385-94d5-0bf98cc573f2", "D")).IsStartScript && _Value != null) _Value.Advise(this);
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("6791a0ca-3679-4f72-af31-6a0129b3203b", "D")).IsStartScript && _Value1 != null) _Value1.Advise(this);
			_StartUserCode();
		}

		/// <summary>
		/// Метод вызывается при выгрузке скрипта, не подлежащий редактированию
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("1aa520f0-f539-4385-94d5-0bf98cc573f2", "D")).IsStartScript && _Value != null) _Value.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("6791a0ca-3679-4f72-af31-6a0129b3203b", "D")).IsStartScript && _Value1 != null) _Value1.Unadvise(this);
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

		/// <summary>
		/// Changes in either argument call this. Only a true Value acts, so a false Value leaves
		/// Value1 unchanged.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender)
		{
			
			try
			{
				if (Value)
				{
					// Writing Value1 can call this handler again if Value1 is subscribed. Value is
					// unchanged by that write, so the re-entry only writes 1 again and does not
					// loop further.
					this.Value1 = 1;
				}			
			}
			catch (Exception e)
			{
				// Logged and swallowed, so a failed write does not break later notifications.
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		

		#endregion
	}
}
