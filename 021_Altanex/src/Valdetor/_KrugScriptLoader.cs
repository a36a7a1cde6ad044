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

namespace Valdetor
{
	/// <summary>
	/// Binds one alarm flag and its name, and sends event 61 when the flag is set and event 62 when
	/// it is clear.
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
			// The flag and the name are looked up by argument identifier, and each may be null if
			// its argument is unbound.
			_Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid(@"1f458215-b2c1-44c5-872f-77e4b0d5b023"));
			
			// Subscription happens only for bound start arguments, so no callbacks arrive for
			// other arguments.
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
			// Uses the same conditions as load, so exactly the subscribed values are released.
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
				// The flag and the name are read at callback time, so the event reflects the
				// current pair of values whichever one changed.
				if(Value)
				{
					// Event code 61 is sent when the flag is set.
					AlarmServiceHelper.SendEvent(Client, Name, String.Empty, 61, (object[])new Object[]{});
				}
				else
				{
					// Event code 62 is sent when the flag is clear.
					AlarmServiceHelper.SendEvent(Client, Name, String.Empty, 62, (object[])new Object[]{});
				}
			}
			catch(Exception Error)
			{
				// A send failure is only logged, and the script keeps receiving later changes.
				Log.System.TraceData(TraceEventType.Warning, 0, Error);
			}
		}
	}
}
