/*
 * Drives a Polyline's line color and visibility from one bound boolean argument whenever either of
 * two Transformation event sources fires. _KrugScriptLoad caches the module, the client and the
 * binding, wraps both handlers in EventProxy objects and subscribes them. _Stop then unsubscribes
 * through those same proxies before nulling them. Each handler sends a pair table mapping false to
 * 0 and true to 1, the current property and the binding to an engine algorithm, then stores the
 * result. Value exposes the binding as a bool.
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

namespace Ixdavel {
/// <summary>
/// As a MarshalByRefObject, it can be driven through a proxy from another application domain.
/// </summary>
public sealed class _KrugScriptLoader : System.MarshalByRefObject
    {
		Krug.Tools.Scripting.ScriptModule Module;
		Primitive _primitive;
		/// <summary>
		/// Cast from module.Client at load, which throws if the client is not a Polyline. The
		/// handlers recast it to Figure and Primitive.
		/// </summary>
		Polyline Client;
	#region Algorithms for algorithm's template: Цвет по условию


	/// <summary>
	/// Stored as object and recast with 'as Transformation' wherever used. The -= in _Stop only
	/// works if these fields still hold the instances that were subscribed.
	/// </summary>
	System.Object _Transformation_LineColorGuard;
	System.Object _Transformation_VisibilityGuard;
	EventProxy _OnOnTransformationLineColor_Proxy;
	EventProxy _OnOnTransformationVisibility_Proxy;

	public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
			Module = module;
			Client = (Polyline)module.Client;
			// Must precede the subscriptions below, so that no handler can run before the binding
			// is set.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("259a9889-04a0-49cb-ab8a-9407c38f6d35"));
			_OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);
			// Kept in fields because _Stop needs the same proxy instances. The OnEvent of a fresh
			// proxy would not match the delegate that += attached.
			_OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
			// Polyline
			_primitive = (Krug.GraphicEngine.Primitives.Polyline)Module.Client.GetEventSourceInstance("_primitive");


	// Transformation
	_Transformation_LineColorGuard = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
	// Transformation
	_Transformation_VisibilityGuard = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
	(_Transformation_LineColorGuard as Transformation).OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
	(_Transformation_VisibilityGuard as Transformation).OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
			// Runs after both handlers are attached. Its try/catch logs failures as warnings
			// instead of aborting the load.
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
			// Nulled only after the -= lines, which dereference these proxies. Reversing the order
			// would throw NullReferenceException.
			_OnOnTransformationLineColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			_Transformation_LineColorGuard = null;
			_Transformation_VisibilityGuard = null;
        }


	/// <summary>
	/// Rebuilds the table that maps false to 0 and true to 1 on every event.
	/// AlgorithmBasicTransformColor.FunctionExpressionDiscret takes the current LineColor, the
	/// binding, the table, the client and a fixed Guid, and its Color result is assigned back to
	/// LineColor.
	/// </summary>
	private void OnOnTransformationLineColor(System.Object sender, System.EventArgs e)
	{
		try
		{
			Krug.GraphicEngine.Algorithms.InOutValuePairCollection _pairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = false }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = true }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
			System.Drawing.Color _newOut;
			_newOut = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(((Krug.GraphicEngine.Figure)Client).LineColor, _Value, _pairs, (Krug.Tools.Scripting.IScriptModuleClient)Client, new System.Guid("48d6f8ff-b229-467b-9f1e-2454f4e586e8"));
			((Krug.GraphicEngine.Figure)Client).LineColor = _newOut;

		}
		catch (System.Exception ex)
		{
			// A failed cast or algorithm call ends here as a Warning trace with event id 0. The
			// assignment is skipped, so LineColor stays as it was.
			Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
		}
	}
	/// <summary>
	/// Mirrors the line color handler, through
	/// AlgorithmBasicTransformVisibilityX.FunctionExpression and the client's Visibility, with a
	/// VisibilityX result.
	/// </summary>
	private void OnOnTransformationVisibility(System.Object sender, System.EventArgs e)
	{
		try
		{
			Krug.GraphicEngine.Algorithms.InOutValuePairCollection _pairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = false }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = true }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
			VisibilityX _newOut;
			_newOut = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((Primitive)Client).Visibility, _Value, _pairs, (Krug.Tools.Scripting.IScriptModuleClient)Client, new System.Guid("2868ef36-f84a-4bbe-ae7f-56134e53ebc7"));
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
	/// Invoked by _Stop while both subscriptions still exist. Its catch lets _Stop go on to detach
	/// them even if it throws.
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
	/// Set by _KrugScriptLoad from the argument engine and passed to both algorithms. It is null
	/// before load.
	/// </summary>
	private Krug.Tools.Binding.BoundValue _Value;
	public bool Value
	{
		get
		{
			// Without a binding, the getter falls back to AsBoolean of a newly built Boolean
			// AttributeValue.
			if (_Value ==  null)
				return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
			return _Value.GetValue().AsBoolean;
		}
		set
		{
			// A null binding makes the setter a no-op. Otherwise the bool is wrapped in an
			// AttributeValue and stored through the binding.
			if (_Value !=  null)
				_Value.SetValue(new Krug.Tools.AttributeValue(value));
		}
	}
	}
}
