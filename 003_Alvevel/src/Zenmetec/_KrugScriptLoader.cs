/*
 * Drives a Group's visibility from a bound Boolean argument. _KrugScriptLoad keeps the module,
 * fetches the bound value by its Guid, and subscribes a proxy to the OnTransformation event of the
 * "Transformation_Visibility" source. On each event the handler pairs true with 0 and false with
 * 1, hands that table, the bound value and the current visibility to
 * AlgorithmBasicTransformVisibilityX, and writes the result back to the client. _Stop detaches the
 * proxy, then clears the references.
 */
using System;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Algorithms.Reactions;

using Krug.GraphicEngine.Widgets;
using Krug.GraphicEngine.Animation;
using Krug.GraphicEngine.ContourEditing;
using Krug.GraphicEngine.InteractiveWorkspace.InputModes;

namespace Zenmetec
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{

		Group Client;
		ScriptModule Module;
		/// <summary>
		/// When this is null, Value reads the default of a fresh Boolean AttributeValue and setting
		/// Value has no effect.
		/// </summary>
		Krug.Tools.Binding.BoundValue _Value;
		public bool Value
		{
			get	{ if (_Value == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; return _Value.GetValue().AsBoolean; }
			set	{ if (_Value != null) _Value.SetValue(new AttributeValue(value)); }
		}

		private EventProxy _OnOnTransformationVisibility_Proxy;
		private Group  _primitive;
		private Transformation Transformation_Visibility;

		public void _KrugScriptLoad(ScriptModule module)
		{

			Module = module;
			Client = (Group)module.Client;
			// Throws InvalidCastException if the module's argument engine does not support bound
			// values.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("86db5fa0-6c0d-45d6-a298-119b85f5c37e"));
			_OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
			_primitive = (Group)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			Transformation_Visibility.OnTransformation+= _OnOnTransformationVisibility_Proxy.OnEvent;

			// main driver

			_StartUserCode();
		}


		/// <summary>
		/// Interface Krug.Tools.Scripting.IStandartScript members.
		/// </summary>
		public void _Stop()
		{

			// main driver
			_StopUserCode();

			// Must run before the proxy field is nulled, or reading OnEvent would throw and the
			// handler would remain attached.
			Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_Visibility = null;
		}

		private void OnOnTransformationVisibility(object sender, EventArgs e)
		{
			try
			{
				InOutValuePairCollection __IOValuesCollection = new InOutValuePairCollection();
				 Krug.Tools.AttributeValue __i0 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Numeric);
				 // Inputs are Boolean values stored in Numeric AttributeValues through AsObject;
				 // true maps to output 0 and false to output 1.
				 __i0.AsObject = true;
				 Krug.Tools.AttributeValue __o0 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				 __o0.AsInt32 = 0;
				__IOValuesCollection.Add(new InOutValuePair(__i0, __o0));
				 Krug.Tools.AttributeValue __i1 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Numeric);
				 __i1.AsObject = false;
				 Krug.Tools.AttributeValue __o1 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				 __o1.AsInt32 = 1;
				__IOValuesCollection.Add(new InOutValuePair(__i1, __o1));

				// If this call or the casts throw, the catch below logs a warning and the client's
				// visibility stays as it was.
				VisibilityX __v = AlgorithmBasicTransformVisibilityX.FunctionExpression(((Primitive)Client).Visibility,_Value,__IOValuesCollection,(IScriptModuleClient)Client, new Guid("00952c22-a466-4dd3-b3ec-6c9beb42b22a"));
				((Primitive)Client).Visibility = __v;
			}
			catch (Exception err)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, err);
			}
		}

		/// <summary>
		/// user code
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
				
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}

		}

		private void _StopUserCode()
		{
			try
			{
				
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}

		}
	}
}
