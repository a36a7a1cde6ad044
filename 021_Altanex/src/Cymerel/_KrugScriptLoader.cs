/*
 * Turns a bound boolean into one of two alarm-service event codes, labelled with a bound string.
 * _KrugScriptLoad looks up both bindings by GUID in the module's argument engine. It passes this
 * object to Advise for each binding whose argument is a start-script argument, and _Stop calls
 * Unadvise under the same checks. OnAttributeChanged reads the current Value and Name and sends
 * the event.
 */
using System;
using System.Windows.Automation;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Defines;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.AlarmServiceInterfaces;

namespace Cymerel
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		private ScriptDescriptor				Client;
		private ScriptModule					Module;
		private BoundValue						_Name;
		private BoundValue						_Value;


		public string			Name
		{
			get
			{
				// An unbound name falls back to a fresh String-typed AttributeValue rather than
				// dereferencing null, and the setter below silently drops writes when unbound.
				if (_Name == null)
					return new AttributeValue(AttributeValue.TypeCode.String).AsString;

				return _Name.GetValue().AsString;
			}

			set
			{
				if (_Name != null)
					_Name.SetValue(new AttributeValue(value));
			}
		}

		public bool				Value
		{
			get
			{
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value.GetValue().AsBoolean;
			}
		}

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			// Use the same GUID here, in the GetArgument check below and in _Stop. The cast throws
			// InvalidCastException if the engine is not an ArgumentEngineWithBoundValues.
			_Name = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c85ea01f-f050-4cd4-93ea-382abb6ff321"));
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("bafa8d78-ef68-4899-93ad-10ec2d8f5319"));
			if (Module.ArgumentEngine.GetArgument(new Guid("c85ea01f-f050-4cd4-93ea-382abb6ff321")).IsStartScript && _Name != null)
				_Name.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("bafa8d78-ef68-4899-93ad-10ec2d8f5319")).IsStartScript && _Value != null)
				_Value.Advise(this);
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// Module is assigned only in _KrugScriptLoad, so _Stop must not run before it.
			if (Module.ArgumentEngine.GetArgument(new Guid("c85ea01f-f050-4cd4-93ea-382abb6ff321")).IsStartScript && _Name != null)
				_Name.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("bafa8d78-ef68-4899-93ad-10ec2d8f5319")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
		}

		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception E)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, E);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception E)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, E);
			}
		}

		
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// The sender is ignored and both bindings are re-read. True sends 0x49 and false
				// sends 0x4A, each with the current Name and an empty string. Any exception is
				// logged as a warning and not rethrown.
				if (Value)
				{
					AlarmServiceHelper.SendEvent(Client, Name, "", 0x49);
				}
				else
				{
					AlarmServiceHelper.SendEvent(Client, Name, "", 0x4A);
				}
			}
			catch (Exception E)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, E);
			}
		}
	}
}
