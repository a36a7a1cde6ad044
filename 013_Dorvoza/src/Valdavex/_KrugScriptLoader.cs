/*
 * Recomputes a Polyline's line color and visibility from one bound boolean argument each time one
 * of two Transformation sources fires OnTransformation. Loading stores the module, the client and
 * the binding, then attaches the two handlers through EventProxy instances kept in fields.
 * Stopping runs the user stop code, detaches through those same proxies and clears them. Both
 * handlers feed a pair table, the current property value and the binding to an engine algorithm,
 * then assign the result. Value maps the binding to a bool.
 */
using scriptDefaultBind = Microsoft.CSharp.RuntimeBinder.Binder;

using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools;
using Krug.Tools.Scripting;
using scriptImports = System;
using Krug.Tools.Forms;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Logging;
using Krug.Tools.Scripting.EventsBasedScripting.Handles;
using Krug.GraphicEngine.ValuesConverters;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Stencils;
using Krug.GraphicEngine.Forms;
using Krug.GraphicEngine.ValuesConverters.Routines;
using Krug.GraphicEngine.Drivers;
using Krug.GraphicEngine.Primitives.Graphs;
using Krug.GraphicEngine.Primitives.Content;
using Krug.Tools.Diagnostics;
using Krug.GraphicEngine.Primitives.Panels;
using Krug.GraphicEngine.Tables;
using Krug.GraphicEngine.RichText;
using Krug.GraphicEngine.Stencils.Fonts;
using Krug.GraphicEngine.Interaction;
using Krug.GraphicEngine.Tools;
using Krug.Tools.Scripting.Arguments;
using Krug.GraphicEngine.Primitives.Fillers;
using Krug.Tools.Expressions;
using Krug.Tools.Gen.Graphics;
using Krug.Tools.Gen.Graphics.Drawing;
using Krug.Tools.Gen.Graphics.Gui;
using Krug.Tools.Gen.Web;
using Krug.Tools.XmlWds2;
using Krug.Tools.Parsing;
using Krug.Tools.Scripting.ScriptParameters;

using System.Reflection;

namespace Valdavex {
/// <summary>
/// Deriving from MarshalByRefObject lets a host in another application domain reach this object
/// through a proxy.
/// </summary>
public sealed class _KrugScriptLoader : System.MarshalByRefObject
    {
		Krug.Tools.Scripting.ScriptModule Module;
		Primitive _primitive;
		/// <summary>
		/// Assigned by a direct cast at load, which throws InvalidCastException if the client is
		/// not a Polyline.
		/// </summary>
		Polyline Client;
	#region Algorithms for algorithm's template: Цвет по условию

	
	/// <summary>
	/// Kept as object and recast with 'as Transformation'. Unsubscription in _Stop depends on these
	/// fields still holding the subscribed sources.
	/// </summary>
	System.Object _Transformation_LineColorGuard;
	System.Object _Transformation_VisibilityGuard;
	/// <summary>
	/// Kept because -= needs the same proxy instances. A new EventProxy would produce a
	/// non-matching delegate, and the handler would stay attached.
	/// </summary>
	EventProxy _OnOnTransformationLineColor_Proxy;
	EventProxy _OnOnTransformationVisibility_Proxy;
	
	public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
			Module = module;
			Client = (Polyline)module.Client;
			// Bound before subscribing, so neither handler can observe an unset binding. The cast
			// fails if the argument engine lacks bound values.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("408d7a6c-e595-4ae9-ad2a-3b9f12cf3689"));
			_OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);
			_OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
			// Polyline
			_primitive = (Krug.GraphicEngine.Primitives.Polyline)Module.Client.GetEventSourceInstance("_primitive");


	// Transformation
	_Transformation_LineColorGuard = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
	// Transformation
	_Transformation_VisibilityGuard = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
	(_Transformation_LineColorGuard as Transformation).OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
	(_Transformation_VisibilityGuard as Transformation).OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
			// Starts user code only after both subscriptions exist. Its own catch logs errors
			// instead of failing the load.
			start_usercode();
        }

        /// <summary>
        /// Выполняет действия, чтобы остановить скрипт как можно быстрее.
        /// </summary>
        public void _Stop()
        {

			stop_usercode();

	// Transformation
	(_Transformation_LineColorGuard as Transformation).OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
	// Transformation
	(_Transformation_VisibilityGuard as Transformation).OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
			// Must follow the -= lines, which dereference these proxies. Nulling them earlier
			// would raise NullReferenceException.
			_OnOnTransformationLineColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			_Transformation_LineColorGuard = null;
			_Transformation_VisibilityGuard = null;
        }


	/// <summary>
	/// On each event, builds a table mapping false to 0 and true to 1. Passes it with the current
	/// LineColor, the binding, the client and a fixed Guid to FunctionExpressionDiscret, and stores
	/// the returned Color as LineColor.
	/// </summary>
	private void OnOnTransformationLineColor(System.Object sender, System.EventArgs e)
	{
		try
		{
			Krug.GraphicEngine.Algorithms.InOutValuePairCollection _pairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = false }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = true }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
			System.Drawing.Color _newOut;
			_newOut = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(((Krug.GraphicEngine.Figure)Client).LineColor, _Value, _pairs, (Krug.Tools.Scripting.IScriptModuleClient)Client, new System.Guid("ecb5e431-5f65-4404-9d4f-105822553b93"));
			((Krug.GraphicEngine.Figure)Client).LineColor = _newOut;

		}
		catch (System.Exception ex)
		{
			// Exceptions are traced as a Warning with event id 0. The assignment is skipped, so
			// the old LineColor stays.
			Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
		}
	}
	/// <summary>
	/// Follows the line color handler step for step, but calls
	/// AlgorithmBasicTransformVisibilityX.FunctionExpression on the client's Visibility and assigns
	/// its VisibilityX result.
	/// </summary>
	private void OnOnTransformationVisibility(System.Object sender, System.EventArgs e)
	{
		try
		{
			Krug.GraphicEngine.Algorithms.InOutValuePairCollection _pairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = false }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = true }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
			VisibilityX _newOut;
			_newOut = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((Primitive)Client).Visibility, _Value, _pairs, (Krug.Tools.Scripting.IScriptModuleClient)Client, new System.Guid("4d9768c2-e8f3-4b08-bedc-1955e5fd4c8d"));
			((Primitive)Client).Visibility = _newOut;

		}
		catch (System.Exception ex)
		{
			Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
		}
	}

	#endregion

	private void start_usercode()
	{ 
		try
		{
		}
		catch(System.Exception exc)
		{
		    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
		}
	}
	/// <summary>
	/// Called before the handlers are detached. Its catch keeps an exception from stopping _Stop
	/// early.
	/// </summary>
	private void stop_usercode()
	{ 
		try
		{
		}
		catch(System.Exception exc)
		{
		    Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
		}
	}

	/// <summary>
	/// Filled by _KrugScriptLoad and read by both algorithms. It is null before load.
	/// </summary>
	private Krug.Tools.Binding.BoundValue _Value;
	public bool Value
	{
		get
		{
			// With no binding, the getter returns AsBoolean of a newly built Boolean
			// AttributeValue.
			if (_Value ==  null)
				return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
			return _Value.GetValue().AsBoolean;
		}
		set
		{
			// The setter does nothing without a binding. Otherwise it wraps the bool in an
			// AttributeValue and writes it through the binding.
			if (_Value !=  null)
				_Value.SetValue(new Krug.Tools.AttributeValue(value));
		}
	}
	}
}
