using System;
using System.Diagnostics;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel.ScriptManaging;

namespace Gartera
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
		public float Value 
		{
			get
			{
				return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Single).AsSingle : _Value.GetValue().AsSingle;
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
		/// Значение аргумента с именем "Value2"
		/// </summary>
		public bool Value2 
		{
			get
			{
				return _Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value2;
		/// <summary>
		/// Значение аргумента с именем "Value1_1"
		/// </summary>
		public float Value1_1
		{
			get
			{
				return _Value1_1 == null ? new AttributeValue(AttributeValue.TypeCode.Single).AsSingle : _Value1_1.GetValue().AsSingle;
			}
		}
		private BoundValue _Value1_1;
		
		private Timer timer = new Timer();
		
		/// <summary>
		/// Each tick makes one step of at most 1 toward Value and then disarms the timer, so a single
		/// change produces at most one step.
		/// </summary>
		private void OnTimedEvent(Object source, ElapsedEventArgs e)
		{
			// The timer is disabled first, so the next step needs a new change notification to
			// re-arm it. If Value1 is subscribed, the write below raises that notification, and
			// steps continue each second until Value1 reaches Value.
			timer.Enabled = false;

			// When Value2 is true, upward steps are blocked but downward steps still happen. For
			// example, with Value 3 and Value1 0, Value1 goes 1, 2, 3, one step per second.
			if (!Value2)
			{
				if (Value1 < Value)
				    Value1 = Math.Min(Value1 + 1, Value);
			}
			// This check is outside the Value2 branch on purpose, so a falling target is always
			// followed.
			if (Value1 > Value)
			    Value1 = Math.Max(Value1 - 1, Value); 
			
		}
		/// <summary>
		/// Метод загрузки скрипта, не подлежащий редактированию
		/// </summary>
		/// <param name="module">Экземпляр скриптового модуля</param>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("c6328afd-1c50-4216-9538-64663110988f", "D"));
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("cb7a0a13-88eb-45a2-8c85-e61fdb593dc6", "D"));
			_Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("360d967b-6b54-4246-9794-70825e9e0fd7", "D"));
			_Value1_1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("ce04dec0-cded-421b-b9d4-cdb60cf86fe0", "D"));			
			
			
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("c6328afd-1c50-4216-9538-64663110988f", "D")).IsStartScript && _Value != null) _Value.Advise(this);
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("cb7a0a13-88eb-45a2-8c85-e61fdb593dc6", "D")).IsStartScript && _Value1 != null) _Value1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("360d967b-6b54-4246-9794-70825e9e0fd7", "D")).IsStartScript && _Value2 != null) _Value2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("ce04dec0-cded-421b-b9d4-cdb60cf86fe0", "D")).IsStartScript && _Value1_1 != null) _Value1_1.Advise(this);
			_StartUserCode();
		}

		/// <summary>
		/// Метод вызывается при выгрузке скрипта, не подлежащий редактированию
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("c6328afd-1c50-4216-9538-64663110988f", "D")).IsStartScript && _Value != null) _Value.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("cb7a0a13-88eb-45a2-8c85-e61fdb593dc6", "D")).IsStartScript && _Value1 != null) _Value1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("360d967b-6b54-4246-9794-70825e9e0fd7", "D")).IsStartScript && _Value2 != null) _Value2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("ce04dec0-cded-421b-b9d4-cdb60cf86fe0", "D")).IsStartScript && _Value1_1 != null) _Value1_1.Unadvise(this);
		}

		private void _StartUserCode()
		{
			//+ В данный метод необходимо поместить код, выполняемый при запуске сценария
			try
			{
				timer.Interval = 1000;
				timer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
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
				// Disabling before detaching keeps a pending tick from writing Value1 after stop.
				timer.Enabled = false;
				timer.Elapsed -= new ElapsedEventHandler(OnTimedEvent);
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
				// Every change, from any subscribed argument, arms exactly one tick one second
				// later.
				timer.Enabled = true;
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
		

		#endregion
	}
}
