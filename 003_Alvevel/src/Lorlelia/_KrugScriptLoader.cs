/*
 * Drives a Group's visibility from a bound byte argument. _KrugScriptLoad keeps the module,
 * fetches the bound value by its Guid, and subscribes a proxy to the OnTransformation event of the
 * "Transformation_Visibility" source. Each time that event fires, the handler builds a table
 * pairing inputs 0, 1 and 2 with outputs 0, 1 and 2, passes it with the current visibility and the
 * bound value to AlgorithmBasicTransformVisibilityX, and stores the result on the client. _Stop
 * detaches the proxy before clearing the references.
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

namespace Lorlelia
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{

		Group Client;
		ScriptModule Module;
		/// <summary>
		/// Null when the argument engine returns no bound value; Value then reads the default of a
		/// fresh Byte AttributeValue and writes to it have no effect.
		/// </summary>
		Krug.Tools.Binding.BoundValue _Value;
		public byte Value
		{
			get	{ if (_Value == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Byte).AsByte; return _Value.GetValue().AsByte; }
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
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("21482e01-04b7-4713-b862-b01d4ef4d95f"));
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

			// Detached before the fields are nulled, since reading OnEvent from a null proxy would
			// throw.
			Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_Visibility = null;
		}

		private void OnOnTransformationVisibility(object sender, EventArgs e)
		{
			try
			{
				// Each pair maps one input value to an Int32 output; here input 0 maps to 0, 1 to
				// 1 and 2 to 2.
				InOutValuePairCollection __IOValuesCollection = new InOutValuePairCollection();
				 Krug.Tools.AttributeValue __i0 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Numeric);
				 __i0.AsObject = 0;
				 Krug.Tools.AttributeValue __o0 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				 __o0.AsInt32 = 0;
				__IOValuesCollection.Add(new InOutValuePair(__i0, __o0));
				 Krug.Tools.AttributeValue __i1 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Numeric);
				 __i1.AsObject = 1;
				 Krug.Tools.AttributeValue __o1 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				 __o1.AsInt32 = 1;
				__IOValuesCollection.Add(new InOutValuePair(__i1, __o1));
				 Krug.Tools.AttributeValue __i2 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Numeric);
				 __i2.AsObject = 2;
				 Krug.Tools.AttributeValue __o2 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
				 __o2.AsInt32 = 2;
				__IOValuesCollection.Add(new InOutValuePair(__i2, __o2));

				// Passes the BoundValue itself rather than the Value property, together with the
				// pair table and the client's current visibility; the returned VisibilityX
				// replaces that visibility, and if the call throws, the visibility is left
				// unchanged.
				VisibilityX __v = AlgorithmBasicTransformVisibilityX.FunctionExpression(((Primitive)Client).Visibility,_Value,__IOValuesCollection,(IScriptModuleClient)Client, new Guid("43643f3c-d953-4abb-bde4-d3ff25f86d25"));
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
