#define TRACE
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Krug.Tools;
using Krug.ObjectModel;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel.AlarmServiceInterfaces;

using PathMacroses = Krug.Tools.PathMacroses;

using Krug.ObjectModel.ScriptManaging;

namespace Evnotra
{
	/// <summary>
	/// Binds the alarm flag and the alarm name to this script and turns every change of the flag
	/// into a raise or clear event on the alarm service.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		private ScriptDescriptor Client;
		
		private ScriptModule Module;
		
		// Argument properties
		
		private BoundValue _Name;
		
		public System.String Name
		{
			get
			{
				// When the name is unbound, the default of a string attribute is returned, so the
				// event is sent with that default name and not with null.
				if(_Name == null)
					return new AttributeValue(AttributeValue.TypeCode.String).AsString;
				else
					return _Name.GetValue().AsString;
			}
			set
			{
				if(_Name != null)
					_Name.SetValue(new AttributeValue(value));
			}
		}
		
		private BoundValue _Value;
		
		public System.Boolean Value
		{
			get
			{
				// When the flag is unbound, this reads as the default boolean attribute value, and
				// a change callback then takes the clear branch.
				if(_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value.GetValue().AsBoolean;
			}
		}
		
		/// <summary>
		/// Метод вызывается при загрузке модуля скриптов.
		/// </summary>
		/// <param name="module">Описатель модуля скриптов, от имени которого выполняется код сценариев.</param>
		public void _KrugScriptLoad(ScriptModule module)
		{
			// Получаем ссылки на объекты модели объектов.

			Module = module;
			Client = (ScriptDescriptor)module.Client;

			// Получаем ссылки на объекты привязки и подписываемся на
			// их изменения, если в начало выполнения соответствующих
			// сценариев (или сразу всех) необходимо опрашивать значения.

			_Name = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid(@"75eb39a7-2023-4572-8180-e053296b80ef"));
			// The flag and the name are fetched by argument identifier, and either may come back
			// null when the argument is not bound.
			_Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid(@"1f458215-b2c1-44c5-872f-77e4b0d5b023"));
			
			// A value is subscribed only when its argument is marked as a start argument and it is
			// bound. Otherwise this script never receives change callbacks for it.
			if(Module.ArgumentEngine.GetArgument(new Guid(@"75eb39a7-2023-4572-8180-e053296b80ef")).IsStartScript && _Name != null) _Name.Advise(this);
			if(Module.ArgumentEngine.GetArgument(new Guid(@"1f458215-b2c1-44c5-872f-77e4b0d5b023")).IsStartScript && _Value != null) _Value.Advise(this);
			// Активируем личный программный код.

			_StartUserCode();
		}
		
		/// <summary>
		/// Этот метод вызывается при выгрузке сценариев отдельного приложения клиента.
		/// </summary>
		public void _Stop()
		{
			// Деактивируем и устряняем собственный программный код, созданный в ходе
			// выполнения механизмом импорта узла проекта, устраняя тем перекрестные
			// зависимости.
			
			_StopUserCode();

			// Отменяем подпись на изменения привязанных к аргументам сценариев значений в
			// объектах привязки.
			
			if(Module.ArgumentEngine.GetArgument(new Guid(@"75eb39a7-2023-4572-8180-e053296b80ef")).IsStartScript && _Name != null) _Name.Unadvise(this);
			// These conditions must match the ones used at load, so each subscription made there
			// is removed here and nothing else is.
			if(Module.ArgumentEngine.GetArgument(new Guid(@"1f458215-b2c1-44c5-872f-77e4b0d5b023")).IsStartScript && _Value != null) _Value.Unadvise(this);
		}
		
		/// <summary>
		/// Этот метод запускает личный программный код пользователя, входящий в состав сценариев.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception Error)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, Error);
			}
		}
		
		/// <summary>
		/// Этот метод деактивирует и устраняет личный программный код пользователя,
		/// входящий в состав сценариев.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception Error)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, Error);
			}
		}
		
		/// <summary>
		/// Метод вызывается при изменении значения любого из значений, привязанных к
		/// аргументам исполняемых сценариев.
		/// </summary>
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// Both the name and the flag are read again from the bound values at the moment of
				// the callback, and the sender is ignored. The same event is therefore sent
				// whichever argument changed.
				if(Value)
				{
					// Event code 57 is sent when the flag is set. The empty string and empty
					// argument array mean the event carries no text or parameters.
					AlarmServiceHelper.SendEvent(Client, Name, String.Empty, 57, (object[])new Object[]{});
				}
				else
				{
					// Event code 58 is sent when the flag is clear, so each change sends exactly
					// one of the two codes.
					AlarmServiceHelper.SendEvent(Client, Name, String.Empty, 58, (object[])new Object[]{});
				}
			}
			catch(Exception Error)
			{
				// A failure to send is logged as a warning and not rethrown, so the binding engine
				// that called back is not disturbed.
				Log.System.TraceData(TraceEventType.Warning, 0, Error);
			}
		}
	}
}
