/*
 * Binds sixteen script arguments to typed properties: fourteen boolean Start flags, a byte Level
 * and a boolean Flash. While the script runs, it toggles one randomly chosen Start flag every two
 * minutes and writes that flag's index to Level. _KrugScriptLoad resolves each BoundValue by Guid
 * from the module's argument engine, subscribes this object to those marked IsStartScript, and
 * then starts a separate thread running Rand. _Stop sets the shared isStop flag before
 * unsubscribing the same arguments, and the thread reads that flag only between iterations. The
 * properties read and write through the resolved BoundValues, falling back to a default value or a
 * dropped write where a binding was not found.
 */
namespace Krugd520215f0d524a62838a7513121ed18a
{
	using System;
	using System.Threading;
	using Krug.Tools;
	using Krug.Tools.Initialization;
	using Krug.Tools.Binding;
	using Krug.Tools.Expression;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Logging;
	using Krug.Tools.Logging.Expression;
	using Krug.ObjectModel;
	using Krug.ObjectModel.ScriptManaging;

	/// <summary>
	/// Класс образующий интерфейс к скрипту. Этот код сгенерирован и недоступен для изменения.
	/// </summary>
	public sealed class _KrugScriptLoader:
		System.MarshalByRefObject,
		IValueChangedCallback,
		IStandartScript
	{
		
		/// <summary>
		/// Set in _KrugScriptLoad from module.Client; the explicit cast throws InvalidCastException
		/// if the client is of another type.
		/// </summary>
		private ScriptDescriptor Client;
		/// <summary>
		/// Kept so that _Stop can query the same argument engine that _KrugScriptLoad used, which
		/// means _KrugScriptLoad must run before _Stop.
		/// </summary>
		private ScriptModule Module;
		
		
		#region BoundValues
		/// <summary>
		/// Each BoundValue is resolved once in _KrugScriptLoad and stays null when the engine
		/// returns none for its Guid; every accessor and every Advise or Unadvise call checks for
		/// that null.
		/// </summary>
		private BoundValue _Start1;
		private BoundValue _Start2;
		private BoundValue _Start3;
		private BoundValue _Start4;
		private BoundValue _Start5;
		private BoundValue _Start6;
		private BoundValue _Start7;
		private BoundValue _Start8;
		private BoundValue _Start9;
		private BoundValue _Start10;
		private BoundValue _Start11;
		private BoundValue _Start12;
		private BoundValue _Start13;
		private BoundValue _Start14;
		private BoundValue _Level;
		private BoundValue _Flash;
		
		
		
		#endregion
		
		#region Attributes
		public bool Start1
		{
			// Reads go through GetValue().AsBoolean. With no binding, the getter returns AsBoolean
			// of a new Boolean-typed AttributeValue and the setter drops the write. Start2 to
			// Start14 and Flash follow the same pattern.
			get {  return this._Start1 != null ? _Start1.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Start1 != null) this._Start1.SetValue(new AttributeValue(value)); }
		}
	
		public bool Start2
		{
			get {  return this._Start2 != null ? _Start2.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Start2 != null) this._Start2.SetValue(new AttributeValue(value)); }
		}
	
		public bool Start3
		{
			get {  return this._Start3 != null ? _Start3.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Start3 != null) this._Start3.SetValue(new AttributeValue(value)); }
		}
	
		public bool Start4
		{
			get {  return this._Start4 != null ? _Start4.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Start4 != null) this._Start4.SetValue(new AttributeValue(value)); }
		}
	
		public bool Start5
		{
			get {  return this._Start5 != null ? _Start5.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Start5 != null) this._Start5.SetValue(new AttributeValue(value)); }
		}
	
		public bool Start6
		{
			get {  return this._Start6 != null ? _Start6.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Start6 != null) this._Start6.SetValue(new AttributeValue(value)); }
		}
	
		public bool Start7
		{
			get {  return this._Start7 != null ? _Start7.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Start7 != null) this._Start7.SetValue(new AttributeValue(value)); }
		}
	
		public bool Start8
		{
			get {  return this._Start8 != null ? _Start8.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Start8 != null) this._Start8.SetValue(new AttributeValue(value)); }
		}
	
		public bool Start9
		{
			get {  return this._Start9 != null ? _Start9.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Start9 != null) this._Start9.SetValue(new AttributeValue(value)); }
		}
	
		public bool Start10
		{
			get {  return this._Start10 != null ? _Start10.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Start10 != null) this._Start10.SetValue(new AttributeValue(value)); }
		}
	
		public bool Start11
		{
			get {  return this._Start11 != null ? _Start11.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Start11 != null) this._Start11.SetValue(new AttributeValue(value)); }
		}
	
		public bool Start12
		{
			get {  return this._Start12 != null ? _Start12.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Start12 != null) this._Start12.SetValue(new AttributeValue(value)); }
		}
	
		public bool Start13
		{
			get {  return this._Start13 != null ? _Start13.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Start13 != null) this._Start13.SetValue(new AttributeValue(value)); }
		}
	
		public bool Start14
		{
			get {  return this._Start14 != null ? _Start14.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Start14 != null) this._Start14.SetValue(new AttributeValue(value)); }
		}
	
		public byte Level
		{
			// Same pattern with the Byte type code; Rand assigns the constants 1 to 14, all in
			// byte range, so they convert to byte without a cast.
			get {  return this._Level != null ? _Level.GetValue().AsByte : new AttributeValue(AttributeValue.TypeCode.Byte).AsByte; }set {if (this._Level != null) this._Level.SetValue(new AttributeValue(value)); }
		}
	
		public bool Flash
		{
			get {  return this._Flash != null ? _Flash.GetValue().AsBoolean : new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean; }set {if (this._Flash != null) this._Flash.SetValue(new AttributeValue(value)); }
		}
	
		#endregion
		/// <summary>
		/// Entry point called with the running module; it resolves all bindings, then subscribes,
		/// then starts user code, so the worker thread only ever sees fully initialized fields.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			
			#region Init BoundValues
			// The cast to ArgumentEngineWithBoundValues throws InvalidCastException if the
			// module's engine is another type; the same Guids are used again below for the
			// IsStartScript checks and in _Stop.
			_Start1 = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("768ed12a-28bb-426b-a2c4-af6ebcdbab55"));
			_Start2 = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("2d4afabe-e69c-44f0-b97f-0732337ba723"));
			_Start3 = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("5e78fdb8-73ec-49fd-af6d-bc187fa36292"));
			_Start4 = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("652b8fbd-94c6-409f-8c98-f93608caaac5"));
			_Start5 = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("fd8e2306-692b-4066-937c-5f9f3adb555d"));
			_Start6 = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("cbb0713b-2da6-4bff-973b-afc176b39708"));
			_Start7 = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("47ebc10d-7a90-4246-a35b-8f7c15d6f59f"));
			_Start8 = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("e1128d72-76a4-4839-b8df-daa7770488d6"));
			_Start9 = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("6dd315e0-a868-4433-9e9e-ebc88c718e66"));
			_Start10 = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("3a093a28-12b7-4371-8160-26b6c33be129"));
			_Start11 = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("06b2d82b-e387-42bc-8360-79c9f556635b"));
			_Start12 = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("3cce92ef-0b67-48da-9ace-b1e07a8eb186"));
			_Start13 = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("cc98b341-b1b7-472c-9ccc-eb8f05b329dd"));
			_Start14 = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("966c07b8-5075-47be-ab6b-457dd014f612"));
			_Level = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("77d4254e-ed03-4a3c-9544-6b8081ce1b69"));
			_Flash = ((ArgumentEngineWithBoundValues) this.Module.ArgumentEngine).GetBoundValue(new Guid("95dea681-4b7e-4d44-bde5-71a36fcf558a"));
			
			#endregion
			
			// Subscribes this object only for arguments flagged IsStartScript whose binding
			// exists; the GetArgument result is used directly, so each of these Guids must resolve
			// to an argument.
			if (Module.ArgumentEngine.GetArgument(new Guid("768ed12a-28bb-426b-a2c4-af6ebcdbab55")).IsStartScript)
				if (_Start1 != null)
				_Start1.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("2d4afabe-e69c-44f0-b97f-0732337ba723")).IsStartScript)
				if (_Start2 != null)
				_Start2.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("5e78fdb8-73ec-49fd-af6d-bc187fa36292")).IsStartScript)
				if (_Start3 != null)
				_Start3.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("652b8fbd-94c6-409f-8c98-f93608caaac5")).IsStartScript)
				if (_Start4 != null)
				_Start4.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("fd8e2306-692b-4066-937c-5f9f3adb555d")).IsStartScript)
				if (_Start5 != null)
				_Start5.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("cbb0713b-2da6-4bff-973b-afc176b39708")).IsStartScript)
				if (_Start6 != null)
				_Start6.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("47ebc10d-7a90-4246-a35b-8f7c15d6f59f")).IsStartScript)
				if (_Start7 != null)
				_Start7.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("e1128d72-76a4-4839-b8df-daa7770488d6")).IsStartScript)
				if (_Start8 != null)
				_Start8.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("6dd315e0-a868-4433-9e9e-ebc88c718e66")).IsStartScript)
				if (_Start9 != null)
				_Start9.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("3a093a28-12b7-4371-8160-26b6c33be129")).IsStartScript)
				if (_Start10 != null)
				_Start10.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("06b2d82b-e387-42bc-8360-79c9f556635b")).IsStartScript)
				if (_Start11 != null)
				_Start11.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("3cce92ef-0b67-48da-9ace-b1e07a8eb186")).IsStartScript)
				if (_Start12 != null)
				_Start12.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("cc98b341-b1b7-472c-9ccc-eb8f05b329dd")).IsStartScript)
				if (_Start13 != null)
				_Start13.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("966c07b8-5075-47be-ab6b-457dd014f612")).IsStartScript)
				if (_Start14 != null)
				_Start14.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("77d4254e-ed03-4a3c-9544-6b8081ce1b69")).IsStartScript)
				if (_Level != null)
				_Level.Advise (this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("95dea681-4b7e-4d44-bde5-71a36fcf558a")).IsStartScript)
				if (_Flash != null)
				_Flash.Advise (this);
	
			// Called last, after every subscription, so the worker thread starts only once
			// bindings and callbacks are in place.
			_StartUserCode();
		}

		/// <summary>
		/// Sets the stop flag first, then repeats the IsStartScript and null checks from
		/// _KrugScriptLoad. Unadvise therefore matches the Advise calls as long as IsStartScript
		/// gives the same answers as at load.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			
			if (Module.ArgumentEngine.GetArgument(new Guid("768ed12a-28bb-426b-a2c4-af6ebcdbab55")).IsStartScript)
				if (_Start1 != null)
				_Start1.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("2d4afabe-e69c-44f0-b97f-0732337ba723")).IsStartScript)
				if (_Start2 != null)
				_Start2.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("5e78fdb8-73ec-49fd-af6d-bc187fa36292")).IsStartScript)
				if (_Start3 != null)
				_Start3.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("652b8fbd-94c6-409f-8c98-f93608caaac5")).IsStartScript)
				if (_Start4 != null)
				_Start4.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("fd8e2306-692b-4066-937c-5f9f3adb555d")).IsStartScript)
				if (_Start5 != null)
				_Start5.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("cbb0713b-2da6-4bff-973b-afc176b39708")).IsStartScript)
				if (_Start6 != null)
				_Start6.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("47ebc10d-7a90-4246-a35b-8f7c15d6f59f")).IsStartScript)
				if (_Start7 != null)
				_Start7.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("e1128d72-76a4-4839-b8df-daa7770488d6")).IsStartScript)
				if (_Start8 != null)
				_Start8.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("6dd315e0-a868-4433-9e9e-ebc88c718e66")).IsStartScript)
				if (_Start9 != null)
				_Start9.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("3a093a28-12b7-4371-8160-26b6c33be129")).IsStartScript)
				if (_Start10 != null)
				_Start10.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("06b2d82b-e387-42bc-8360-79c9f556635b")).IsStartScript)
				if (_Start11 != null)
				_Start11.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("3cce92ef-0b67-48da-9ace-b1e07a8eb186")).IsStartScript)
				if (_Start12 != null)
				_Start12.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("cc98b341-b1b7-472c-9ccc-eb8f05b329dd")).IsStartScript)
				if (_Start13 != null)
				_Start13.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("966c07b8-5075-47be-ab6b-457dd014f612")).IsStartScript)
				if (_Start14 != null)
				_Start14.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("77d4254e-ed03-4a3c-9544-6b8081ce1b69")).IsStartScript)
				if (_Level != null)
				_Level.Unadvise(this);
	
			if (Module.ArgumentEngine.GetArgument(new Guid("95dea681-4b7e-4d44-bde5-71a36fcf558a")).IsStartScript)
				if (_Flash != null)
				_Flash.Unadvise(this);
	
		}


		/// <summary>
		/// Used only from the Rand thread in the code shown, so no other thread touches this Random
		/// instance.
		/// </summary>
		private Random _R = new Random();

		/// <summary>
		/// Runs on the thread created in _StartUserCode: it waits 3 s, then loops until isStop is
		/// set. Next(1,15) returns 1 to 14 because the upper bound is exclusive, so every case is
		/// reachable and no default is needed.
		/// </summary>
		private void Rand()
		{
			System.Threading.Thread.Sleep(3000);
			while(!isStop)
			{
				// Example: a draw of 5 inverts Start5, sets Level to 5 and sleeps 120000 ms, which
				// is two minutes. The same index can be drawn again, which toggles that flag back.
				switch (_R.Next(1,15))
				{
					case 1:
						// The new value is computed from the current getter; if the binding is
						// missing, the getter returns the default and the setter drops the write,
						// so the flag never changes while Level is still set.
						Start1 = !Start1;
						Level = 1;
						// isStop is checked only after this sleep ends, so the loop can keep
						// running for up to about two minutes after _Stop.
						System.Threading.Thread.Sleep(120000);
						break;
					case 2:
						Start2 = !Start2;
						Level = 2;
						System.Threading.Thread.Sleep(120000);
						break;
					case 3:
						Start3 = !Start3;
						Level = 3;
						System.Threading.Thread.Sleep(120000);
						break;
					case 4:
						Start4 = !Start4;
						Level = 4;
						System.Threading.Thread.Sleep(120000);
						break;
					case 5:
						Start5 = !Start5;
						Level = 5;
						System.Threading.Thread.Sleep(120000);
						break;
					case 6:
						Start6 = !Start6;
						Level = 6;
						System.Threading.Thread.Sleep(120000);
						break;
					case 7:
						Start7 = !Start7;
						Level = 7;
						System.Threading.Thread.Sleep(120000);
						break;
					case 8:
						Start8 = !Start8;
						Level = 8;
						System.Threading.Thread.Sleep(120000);
						break;
					case 9:
						Start9 = !Start9;
						Level = 9;
						System.Threading.Thread.Sleep(120000);
						break;
					case 10:
						Start10 = !Start10;
						Level = 10;
						System.Threading.Thread.Sleep(120000);
						break;
					case 11:
						Start11 = !Start11;
						Level = 11;
						System.Threading.Thread.Sleep(120000);
						break;
					case 12:
						Start12 = !Start12;
						Level = 12;
						System.Threading.Thread.Sleep(120000);
						break;														
					case 13:
						Start13 = !Start13;
						Level = 13;
						System.Threading.Thread.Sleep(120000);
						break;	
					case 14:
						Start14 = !Start14;
						Level = 14;
						System.Threading.Thread.Sleep(120000);
						break;																
				}
			}
		}	


		
		/// <summary>
		/// Written by _StopUserCode on the caller's thread and read by the Rand loop on the worker
		/// thread. It starts false and nothing resets it, so after a stop a later load would end
		/// the loop right after its 3 s wait.
		/// </summary>
		private bool isStop;
		///<summary>
		///Код вызывается при запуске скрипта
		///</summary>
		private void _StartUserCode()
		{
			try
			{
				//Код будет выполнятся в отдельном потоке
				//чтобы не блокировать выполнение скрипта
				System.Threading.Thread t = new System.Threading.Thread(() => { try { Rand(); } catch (System.Exception ex) { Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex); } });
				// IsBackground is not set, so this is a foreground thread and, while Rand sleeps,
				// it can keep the process alive until the loop sees isStop.
				t.Start();
			}
			catch (System.Exception ex)
			{
				// Only a failure to create or start the thread is caught here. An exception inside
				// Rand itself is caught and logged on the thread.
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}

		}

		///<summary>
		///Код вызывается при останове скрипта
		///</summary>
		private void _StopUserCode()
		{
			try
			{
				// Only signals the loop; it neither joins nor interrupts the thread, so
				// _StopUserCode returns at once while the worker may still be sleeping.
				this.isStop = true;
			}
			catch (System.Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0,ex);
			}

		}
		///<summary>
		///Код вызывается при изменении входного параметра
		///</summary>
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
			}
			catch(System.Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
	}
}
