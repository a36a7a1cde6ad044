/*
 * Updates a Rectangle's line color and visibility from a single bound boolean argument whenever
 * either of two Transformation sources raises OnTransformation. _KrugScriptLoad caches the module,
 * the client and the binding, creates one EventProxy per handler and subscribes them. _Stop runs
 * the user stop code, then unsubscribes through the same proxies and clears them. Each handler
 * hands a false-to-0, true-to-1 pair table, the current property and the binding to an engine
 * algorithm and writes the result back. Value reads and writes the binding as a bool.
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

namespace Obretro {
/// <summary>
/// MarshalByRefObject lets a host in another application domain call load and stop through a proxy
/// reference.
/// </summary>
public sealed class _KrugScriptLoader : System.MarshalByRefObject
    {
		Krug.Tools.Scripting.ScriptModule Module;
		Primitive _primitive;
		Rectangle Client;
	#region Algorithms for algorithm's template: Цвет по условию

	
	/// <summary>
	/// Typed as object and recast with 'as Transformation' at each use. The instance kept here is
	/// the one _Stop must unsubscribe from.
	/// </summary>
	System.Object _Transformation_LineColorGuard;
	System.Object _Transformation_VisibilityGuard;
	/// <summary>
	/// _Stop has to unsubscribe with these same proxies. A new EventProxy would give a delegate
	/// with another target that -= would not match.
	/// </summary>
	EventProxy _OnOnTransformationLineColor_Proxy;
	EventProxy _OnOnTransformationVisibility_Proxy;
	
	public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
			Module = module;
			Client = (Rectangle)module.Client;
			// The binding is taken before any subscription, so no handler can run with it unset.
			// The cast throws if the argument engine is not an ArgumentEngineWithBoundValues.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("5236b95d-0c9d-400e-bbec-4c79875d7ffd"));
			_OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);
			_OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
			// Rectangle
			_primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance("_primitive");


	// Transformation
	_Transformation_LineColorGuard = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
	// Transformation
	_Transformation_VisibilityGuard = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
	(_Transformation_LineColorGuard as Transformation).OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
	(_Transformation_VisibilityGuard as Transformation).OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
			// User start code runs only after both handlers are attached. Exceptions inside it are
			// logged, not rethrown.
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
			// The -= lines above read OnEvent from these proxies, so nulling them first would
			// throw NullReferenceException.
			_OnOnTransformationLineColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			_Transformation_LineColorGuard = null;
			_Transformation_VisibilityGuard = null;
        }


	/// <summary>
	/// The pair table is rebuilt per event: input false maps to output 0 and input true to 1. The
	/// current LineColor, the binding, the table, the client and a fixed Guid go to
	/// FunctionExpressionDiscret, whose Color replaces LineColor.
	/// </summary>
	private void OnOnTransformationLineColor(System.Object sender, System.EventArgs e)
	{
		try
		{
			Krug.GraphicEngine.Algorithms.InOutValuePairCollection _pairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = false }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = true }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
			System.Drawing.Color _newOut;
			_newOut = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(((Krug.GraphicEngine.Figure)Client).LineColor, _Value, _pairs, (Krug.Tools.Scripting.IScriptModuleClient)Client, new System.Guid("8448d252-d311-4d58-9dec-0dcaeceff956"));
			((Krug.GraphicEngine.Figure)Client).LineColor = _newOut;

		}
		catch (System.Exception ex)
		{
			// Any exception is traced as a Warning with event id 0. Since the assignment comes
			// last, LineColor keeps its old value on failure.
			Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
		}
	}
	/// <summary>
	/// Same steps as the line color handler, using
	/// AlgorithmBasicTransformVisibilityX.FunctionExpression on the client's Visibility and writing
	/// back its VisibilityX result.
	/// </summary>
	private void OnOnTransformationVisibility(System.Object sender, System.EventArgs e)
	{
		try
		{
			Krug.GraphicEngine.Algorithms.InOutValuePairCollection _pairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = false }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = true }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
			VisibilityX _newOut;
			_newOut = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((Primitive)Client).Visibility, _Value, _pairs, (Krug.Tools.Scripting.IScriptModuleClient)Client, new System.Guid("2f0a1470-fa14-44c4-b33f-368226c1b251"));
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
	/// Runs first in _Stop, with both subscriptions still active. Its catch ensures the detaching
	/// that follows is not skipped.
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
	/// Null until _KrugScriptLoad fills it. Both algorithms read it as their input.
	/// </summary>
	private Krug.Tools.Binding.BoundValue _Value;
	public bool Value
	{
		get
		{
			// Without a binding, the getter returns AsBoolean of a newly constructed Boolean
			// AttributeValue.
			if (_Value ==  null)
				return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
			return _Value.GetValue().AsBoolean;
		}
		set
		{
			// Assignments are ignored while no binding exists. Otherwise the bool is wrapped in an
			// AttributeValue and written through the binding.
			if (_Value !=  null)
				_Value.SetValue(new Krug.Tools.AttributeValue(value));
		}
	}
	}
}
