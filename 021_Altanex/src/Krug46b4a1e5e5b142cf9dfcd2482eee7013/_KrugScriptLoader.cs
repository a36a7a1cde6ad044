/*
 * Turns a bound boolean into alarm events named by a bound string. _KrugScriptLoad stores the
 * module, looks up both bound values by argument id, subscribes to change notifications for
 * arguments flagged IsStartScript, and then runs the empty user start hook. Each notification
 * reads the current Value and Name and sends either an alarm-setup or an alarm-reset event through
 * AlarmServiceHelper. _Stop depends on Module, so it must only be called after _KrugScriptLoad; it
 * runs the stop hook first and then unsubscribes under the same conditions used for subscribing.
 */
using System;
using System.Reflection;
using System.CodeDom.Compiler;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Collections;
using Krug.Tools.Math;
using Krug.Tools.Scripting;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.AlarmServiceInterfaces;
using ExternalScript;

namespace Krug46b4a1e5e5b142cf9dfcd2482eee7013
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		/// <summary>
		/// Taken from module.Client during load, and passed as the event source on every SendEvent
		/// call.
		/// </summary>
		private ScriptDescriptor Client;
		private ScriptModule Module;
		private BoundValue _Name;
		private BoundValue _Value;

		public String Name
		{
			get
			{
				// A missing binding reads as the default of an empty String-typed AttributeValue
				// rather than throwing.
				if (_Name == null)
					return new AttributeValue(AttributeValue.TypeCode.String).AsString;
				else
					return _Name.GetValue().AsString;
			}
			set
			{
				// Writes are silently dropped when the argument has no bound value.
				if (_Name != null)
					_Name.SetValue(new AttributeValue(value));
			}
		}

		public Boolean Value
		{
			get
			{
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value.GetValue().AsBoolean;
			}
		}

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			// Both values are resolved before any Advise call, so the getters already work when
			// the first notification arrives.
			_Name = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("a6e071dc-3fe9-49f7-97a4-5198784154ff"));
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("512b20e4-2cf4-4b55-b60d-74f8e3d01f97"));

			if (Module.ArgumentEngine.GetArgument(new System.Guid("a6e071dc-3fe9-49f7-97a4-5198784154ff")).IsStartScript && _Name != null)
				_Name.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("512b20e4-2cf4-4b55-b60d-74f8e3d01f97")).IsStartScript && _Value != null)
				_Value.Advise(this);
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument(new System.Guid("a6e071dc-3fe9-49f7-97a4-5198784154ff")).IsStartScript && _Name != null)
				_Name.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new System.Guid("512b20e4-2cf4-4b55-b60d-74f8e3d01f97")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
		}

		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception e)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}

		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// Both values are read at callback time, so a change to either Name or Value sends
				// an event for the current state.
				if (Value)
				{
					AlarmServiceHelper.SendEvent(Client, Name, string.Empty, AlarmEventType.AlarmSetupAtVariable);
				}
				else
				{
					AlarmServiceHelper.SendEvent(Client, Name, string.Empty, AlarmEventType.AlarmResetAtVariable);
				}
			}
			catch (Exception e)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}
	}
}
