/*
 * Script for a StrightLine primitive that adjusts line color and visibility in response to two
 * transformation events. On load it resolves two bound values by Guid and wraps both handlers in
 * EventProxy objects. It then finds the primitive and the two Transformation sources by name,
 * subscribes, and runs the user start code. _Stop undoes this in order: user stop code,
 * unsubscribe, clear references. The line-color handler selects red or blue from Value. The
 * visibility handler passes Value and a false→0, true→1 table to
 * AlgorithmBasicTransformVisibilityX and writes the outcome to Client.Visibility.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Reflection.Emit;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.ControlFlow;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.Params;
using Krug.Tools.Scripting.TypeRepositories;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using supportingClasses = global::Supporting_Classes;
using supportingClassesNS = global::Supporting_Classes.Namespace;
using krugModelStateVars = global::Krug.Model.State.Variables;
using krugModelStateVarsNS = global::Krug.Model.State.Variables.Namespace;


namespace Krugbf396c3105574109b2cdd3bc272c185a
{
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		StrightLine Client;
		ScriptModule Module;

		EventProxy _OnOnTransformationLineColor_Proxy;
		EventProxy _OnOnTransformationVisibility_Proxy;

		StrightLine _primitive;
		Transformation Transformation_LineColor;
		Transformation Transformation_Visibility;

		/// <summary>
		/// This field is filled during load. While it is null, Value reads false and writes to
		/// Value are discarded.
		/// </summary>
		BoundValue _Value;
		public bool Value
		{
			get
			{
				return _Value == null ? default(bool) : ((BoundValue)_Value).GetValue().AsBoolean;
			}
			set
			{
				if(_Value != null)
					((BoundValue)_Value).SetValue(new AttributeValue(value));
			}
		}
		/// <summary>
		/// While this field is null, Visible reads 0 and writes to it are discarded.
		/// </summary>
		BoundValue _Visible;
		public int Visible
		{
			get
			{
				return _Visible == null ? default(int) : ((BoundValue)_Visible).GetValue().AsInt32;
			}
			set
			{
				if(_Visible != null)
					((BoundValue)_Visible).SetValue(new AttributeValue(value));
			}
		}

		public void _KrugScriptLoad(ScriptModule module)
		{
			this.Module = module;
			this.Client = (StrightLine) module.Client;
			// This cast throws if the argument engine is of another type. The exception is not
			// caught, so neither the subscriptions nor the user start code are reached.
			this._Value = (BoundValue)((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("29642c15-5aaf-45cf-a451-17cbe71fb024"));
			this._Visible = (BoundValue)((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("722d738b-09eb-4e0b-b7d8-2c4e7e0b2e15"));

			// Each proxy is held in a field so _Stop can detach the same delegate. OnEvent from a
			// newly created proxy would not equal it, and the handler would stay attached.
			this._OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(OnOnTransformationLineColor));
			this._OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(OnOnTransformationVisibility));

			_primitive = (StrightLine) module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor = (Transformation) module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_Visibility = (Transformation) module.Client.GetEventSourceInstance("Transformation_Visibility");

			// Subscribing comes after Client and _Value are assigned, because both handlers read
			// them the moment an event is raised.
			Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;

			this._StartUserCode();
		}

		public void _Stop()
		{
			// User stop code runs before the handlers are detached. The proxies are still needed
			// by the -= lines, so they are cleared afterwards. Calling _Stop twice would hit a
			// null Transformation_LineColor.
			_StopUserCode();

			Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;

			_OnOnTransformationLineColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;

			_primitive = null;
			Transformation_LineColor = null;
			Transformation_Visibility = null;
		}

		private void OnOnTransformationLineColor(object sender, EventArgs e)
		{
			try
			{
				
				// For example, if Value is true the line is set to Red. If it is false or unbound
				// it is set to Blue.
				if (Value) {
					Client.LineColor = global::System.Drawing.Color.Red;
				} else {
					Client.LineColor = global::System.Drawing.Color.Blue;
				}
								
			}
			catch(Exception ex)
			{
				// The exception is logged at Warning level and swallowed, so it does not reach the
				// code that raised OnTransformation.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		
		private void OnOnTransformationVisibility(object sender, EventArgs e)
		{
			try
			{
				
				// The table is recreated on every event. It maps a Boolean false to Int32 0 and a
				// Boolean true to Int32 1.
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection inOutValuePairCollection = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();

				AttributeValue inAV_False = new AttributeValue(AttributeValue.TypeCode.Boolean);
				inAV_False.AsObject = false;
				AttributeValue outAV_False = new AttributeValue(AttributeValue.TypeCode.Int32);
				outAV_False.AsInt32 = (int) 0;
				inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inAV_False, outAV_False));

				AttributeValue inAV_True = new AttributeValue(AttributeValue.TypeCode.Boolean);
				inAV_True.AsObject = true;
				AttributeValue outAV_True = new AttributeValue(AttributeValue.TypeCode.Int32);
				outAV_True.AsInt32 = (int) 1;
				inOutValuePairCollection.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(inAV_True, outAV_True));

				// This hands over the current visibility, the BoundValue object itself rather than
				// the Value bool, the table, the client and a fixed Guid. The VisibilityX it
				// returns replaces Client.Visibility.
				VisibilityX _visibility_calculatedvalue_ = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression( Client.Visibility, this._Value, inOutValuePairCollection, Client, new System.Guid("bec6932d-f9e6-4baa-80ed-f085f93f8615") );
				
				Client.Visibility = _visibility_calculatedvalue_;
				
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		

		private void _StartUserCode()
		{
			try 
			{
				
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		
		private void _StopUserCode()
		{
			try 
			{
				
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		
	}
}
