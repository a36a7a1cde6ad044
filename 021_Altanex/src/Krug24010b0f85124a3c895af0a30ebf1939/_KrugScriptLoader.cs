/*
 * Forwards a bound boolean argument to the alarm service as events. On load it resolves two bound
 * arguments by id and subscribes to each one whose argument is marked as start-script. Each change
 * notification reads the current boolean and sends an event named by the string argument. _Stop
 * must follow _KrugScriptLoad, because it reads Module and mirrors the same conditions to
 * unsubscribe exactly the values that were subscribed.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Krug;
using Krug.Tools;
using Krug.Tools.Diagnostics;
using Krug.Tools.Logging;
using Krug.Tools.Trees;
using Krug.Tools.Binding;
using Krug.Tools.Commands;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.Execution;
using Krug.Tools.Web.Protocols;
using Krug.ObjectModel;
using Krug.ObjectModel.Licensing;
using Krug.ObjectModel.Security;
using Krug.ObjectModel.Trees;
using Krug.ObjectModel.ProjectManaging;
using Krug.ObjectModel.ProjectManaging.Geometrics;
using Krug.ObjectModel.ProjectManaging.Placements;
using Krug.ObjectModel.ProjectManaging.Placements.Pages;
using Krug.ObjectModel.ProjectManaging.Placements.Controls;
using Krug.ObjectModel.ProjectManaging.Placements.Templates;
using Krug.ObjectModel.ProjectManaging.Placements.Pages.MiniTemplates;
using Krug.ObjectModel.ProjectManaging.Placements.Pages.PageGroups;
using Krug.ObjectModel.ProjectManaging.Placements.Screens;
using Krug.ObjectModel.ProjectManaging.Placements.Screens.Reflection;
using Krug.ObjectModel.ProjectManaging.Placements.Library;
using Krug.ObjectModel.ProjectManaging.Logging;
using Krug.ObjectModel.ProjectManaging.Verification.Reports;
using Krug.ObjectModel.ProjectManaging.XmlMappingProvider;
using Krug.ObjectModel.ProjectManaging.Verification.ATAPTags;
using Krug.ObjectModel.ProjectManaging.Verification.AttributesValues;
using Krug.ObjectModel.ProjectManaging.Verification.RelatedAML;
using Krug.ObjectModel.ProjectManaging.Verification.PLCS.S5to7;
using Krug.ObjectModel.ProjectManaging.Verification.PLCS.Siemens;
using Krug.ObjectModel.ProjectManaging.Verification.PLCS.Modbus;
using Krug.ObjectModel.ProjectManaging.Verification.PLCS.TestPLCs;
using Krug.ObjectModel.ProjectManaging.Verification.PLCS.TestS7Tags;
using Krug.ObjectModel.ProjectManaging.Verification.Templates;
using Krug.ObjectModel.ProjectManaging.Verification.UserSettings;
using Krug.ObjectModel.ProjectManaging.Verification.XMLProject;
using Krug.ObjectModel.ProjectManaging.Verification.Links;
using Krug.ObjectModel.RuntimeManaging;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.ControlAnnotation;
using Krug.ObjectModel.AlarmServiceInterfaces;





namespace Krug24010b0f85124a3c895af0a30ebf1939
{
	// ========================================================================================
	//
	// Пользовательский скрипт
	//

// Класс скрипта
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		/// <summary>
		/// Descriptor taken from the module's Client; it is passed as the event source to every
		/// SendEvent call.
		/// </summary>
		private ScriptDescriptor Client;
		private ScriptModule Module;
		/// <summary>
		/// Bound string argument; it is null when the argument engine has no binding for its id.
		/// </summary>
		private BoundValue _Name;
		private BoundValue _Value;

		public string Name
		{
			get
			{
				// With no binding, the name falls back to the string form of a fresh String-typed
				// AttributeValue instead of throwing.
				if (_Name == null)
					return new AttributeValue(AttributeValue.TypeCode.String).AsString;

				return _Name.GetValue().AsString;
			}
			set
			{
				// Writes are dropped silently when the argument is unbound.
				if (_Name != null)
					_Name.SetValue(new AttributeValue(value));
			}
		}

		public bool Value
		{
			get
			{
				// An unbound read yields the default of a Boolean-typed AttributeValue, and the
				// change handler then acts on that default.
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value.GetValue().AsBoolean;
			}
		}

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;

			// The same ids are used again to look up argument metadata at load and at stop, so
			// every occurrence of an id must stay in sync.
			_Name = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("64e856e1-216f-41f5-9166-e51a9ae02c54"));
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("bb011729-7c4c-4cc5-b809-8ab1ae9729ca"));

			// Only start-script arguments that actually have a binding get a change callback; the
			// others are read on demand through the properties.
			if (Module.ArgumentEngine.GetArgument(new Guid("64e856e1-216f-41f5-9166-e51a9ae02c54")).IsStartScript && _Name != null)
			_Name.Advise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid("bb011729-7c4c-4cc5-b809-8ab1ae9729ca")).IsStartScript && _Value != null)
			_Value.Advise(this);

			// User start code runs after the subscriptions are in place.
			_StartUserCode();
		}

		public void _Stop()
		{
			// User stop code runs first; the conditions below repeat those in _KrugScriptLoad so
			// each Unadvise pairs with an earlier Advise.
			_StopUserCode();

			if (Module.ArgumentEngine.GetArgument(new Guid("64e856e1-216f-41f5-9166-e51a9ae02c54")).IsStartScript && _Name != null)
			_Name.Unadvise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid("bb011729-7c4c-4cc5-b809-8ab1ae9729ca")).IsStartScript && _Value != null)
			_Value.Unadvise(this);
		}

		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// True sends code 3 and false sends code 4, both with an empty third argument. A
				// change of either subscribed argument, including the name, sends an event based
				// on the current boolean.
				if (Value == true)
				{
					AlarmServiceHelper.SendEvent(Client, Name, "", 3);
				}
				else
				{
					AlarmServiceHelper.SendEvent(Client, Name, "", 4);
				}
			}
			catch (Exception ex)
			{
				// Exceptions from reading the values or sending the event are logged as warnings
				// and not passed back to the caller that raised the change.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
	}
	// ========================================================================================
}
