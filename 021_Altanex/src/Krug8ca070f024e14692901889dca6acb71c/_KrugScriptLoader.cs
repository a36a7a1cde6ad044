/*
 * Keeps a boolean output argument equal to the logical OR of four boolean input arguments. On load
 * it resolves five bound arguments by id and subscribes to each one that is bound and marked as
 * start-script. Every change notification recomputes the output from the current inputs. _Stop
 * reads the Module set by _KrugScriptLoad and mirrors its conditions, so only values that were
 * advised are unadvised. Errors in the user code and in the handler are logged as warnings instead
 * of being passed on.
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
using Krug.ObjectModel.ProjectManaging.Verification.SeparatedValues;
using Krug.ObjectModel.ProjectManaging.Verification.SeparatedValues.Highlighting;
using Krug.ObjectModel.ProjectManaging.Verification.RollingTags;
using Krug.ObjectModel.ProjectManaging.Verification.TestTags;
using Krug.ObjectModel.ProjectManaging.Verification.TestTags.Generation;
using Krug.ObjectModel.ProjectManaging.Verification.MassTagEdit;
using Krug.ObjectModel.ProjectManaging.Verification.MassTagEdit.Advanced;
using Krug.ObjectModel.RuntimeManaging;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.ControlAnnotation;
using Krug.ObjectModel.AlarmServiceInterfaces;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;
using Krug.Tools.Data;




namespace Krug8ca070f024e14692901889dca6acb71c
{
	// ====================================== ======================================
	//
	// Пользовательский скрипт
	//
// Класс скрипта
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		private ScriptDescriptor Client;
		private ScriptModule Module;
		/// <summary>
		/// _Value through _Value3 are only read here, and _Value4 is the output written by the
		/// change handler. Each one is null when the engine has no binding for its id.
		/// </summary>
		private BoundValue _Value;
		private BoundValue _Value1;
		private BoundValue _Value2;
		private BoundValue _Value3;
		private BoundValue _Value4;

		public bool Value
		{
			get
			{
				// An unbound input reads as the default of a Boolean-typed AttributeValue, so it
				// takes part in the OR test as that default instead of throwing.
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value.GetValue().AsBoolean;
			}
		}

		public bool Value1
		{
			get
			{
				if (_Value1 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value1.GetValue().AsBoolean;
			}
		}

		public bool Value2
		{
			get
			{
				if (_Value2 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value2.GetValue().AsBoolean;
			}
		}

		public bool Value3
		{
			get
			{
				if (_Value3 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value3.GetValue().AsBoolean;
			}
		}

		public bool Value4
		{
			get
			{
				if (_Value4 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;

				return _Value4.GetValue().AsBoolean;
			}
			// This is the only setter in the class; assignments are ignored when the output
			// argument is unbound.
			set
			{
				if (_Value4 != null)
					_Value4.SetValue(new AttributeValue(value));
			}
		}

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;

			// Each id appears three times: here, in the Advise checks and in the Unadvise checks.
			// Changing one occurrence without the others breaks the pairing.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("18f9eaf0-6939-4919-91b7-616d15cf3fbd"));
			_Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a953f996-d32b-40cd-95a8-6036dc9c2480"));
			_Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ef9d967e-9f9b-4fc6-ba03-f60ffc831cd4"));
			_Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("795d7421-fcb4-4a6c-b912-ece4393baf9c"));
			_Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a311f8e5-65a7-4a07-956e-c2a5ccca67eb"));

			// Subscription needs both the start-script flag on the argument and an existing
			// binding. An input that is not subscribed is still read whenever a subscribed
			// argument changes.
			if (Module.ArgumentEngine.GetArgument(new Guid("18f9eaf0-6939-4919-91b7-616d15cf3fbd")).IsStartScript && _Value != null)
			_Value.Advise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid("a953f996-d32b-40cd-95a8-6036dc9c2480")).IsStartScript && _Value1 != null)
			_Value1.Advise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid("ef9d967e-9f9b-4fc6-ba03-f60ffc831cd4")).IsStartScript && _Value2 != null)
			_Value2.Advise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid("795d7421-fcb4-4a6c-b912-ece4393baf9c")).IsStartScript && _Value3 != null)
			_Value3.Advise(this);

			// The output argument is also subscribed when it carries the start-script flag.
			if (Module.ArgumentEngine.GetArgument(new Guid("a311f8e5-65a7-4a07-956e-c2a5ccca67eb")).IsStartScript && _Value4 != null)
			_Value4.Advise(this);

			// Runs after all subscriptions are registered.
			_StartUserCode();
		}

		public void _Stop()
		{
			// User stop code runs before the callbacks are detached.
			_StopUserCode();

			// Same conditions as at load, so Unadvise is called only for values that were advised
			// there.
			if (Module.ArgumentEngine.GetArgument(new Guid("18f9eaf0-6939-4919-91b7-616d15cf3fbd")).IsStartScript && _Value != null)
			_Value.Unadvise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid("a953f996-d32b-40cd-95a8-6036dc9c2480")).IsStartScript && _Value1 != null)
			_Value1.Unadvise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid("ef9d967e-9f9b-4fc6-ba03-f60ffc831cd4")).IsStartScript && _Value2 != null)
			_Value2.Unadvise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid("795d7421-fcb4-4a6c-b912-ece4393baf9c")).IsStartScript && _Value3 != null)
			_Value3.Unadvise(this);

			if (Module.ArgumentEngine.GetArgument(new Guid("a311f8e5-65a7-4a07-956e-c2a5ccca67eb")).IsStartScript && _Value4 != null)
			_Value4.Unadvise(this);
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

// =============================================================================================
//
// Кусок кода, который выполняется при каждом изменении значения в любом из подключенных аргументов 
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				// The output is false only when all four inputs are false. For example,
				// Value=false, Value1=false, Value2=true and Value3=false give Value4=true, while
				// all four false give Value4=false. The whole result is recomputed on every
				// notification, so the sender is not inspected.
				if (!Value && !Value1 && !Value2 && !Value3)
				{
					Value4 = false;
				}
				else
				{
					Value4 = true;
				}

			}
			catch (Exception ex)
			{
				// An exception while reading the inputs leaves the output unwritten; any exception
				// here is only logged as a warning.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
	}
	// ======================================================================================
}
