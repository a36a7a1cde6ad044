/*
 * Connects a Rectangle script client to two Transformation event sources and recomputes its line
 * color and visibility from one bound boolean argument. _KrugScriptLoad must run first: it caches
 * the module, the client and the bound value, then attaches both handlers through EventProxy
 * objects. _Stop detaches them using the same proxy instances and then clears the references. Each
 * handler passes a false-to-0, true-to-1 pair table, the current property value and the bound
 * value to an engine algorithm, then writes the result back. The Value property reads and writes
 * the same binding as a bool.
 */
using scriptDefaultBind = Microsoft.CSharp.RuntimeBinder.Binder;

using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Binding;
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

namespace Dorvoza {
/// <summary>
/// Derives from MarshalByRefObject, so a host in another application domain can call
/// _KrugScriptLoad and _Stop through a proxy reference instead of a copy.
/// </summary>
public sealed class _KrugScriptLoader : System.MarshalByRefObject
    {
		Krug.Tools.Scripting.ScriptModule Module;
		Primitive _primitive;
		Rectangle Client;
	#region Algorithms for algorithm's template: Цвет по условию

	
	/// <summary>
	/// Held as object and recast with 'as Transformation' at each use. The same instance must
	/// remain here from load to stop, so that the -= in _Stop reaches the source that was
	/// subscribed.
	/// </summary>
	System.Object _Transformation_LineColorGuard;
	System.Object _Transformation_VisibilityGuard;
	/// <summary>
	/// _Stop must detach these exact instances, because a new EventProxy would supply a delegate
	/// with a different target, and -= would not remove the original.
	/// </summary>
	EventProxy _OnOnTransformationLineColor_Proxy;
	EventProxy _OnOnTransformationVisibility_Proxy;
	
	public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
			Module = module;
			Client = (Rectangle)module.Client;
			// Fetched before either subscription, so a handler never runs before the binding is
			// set. The cast throws InvalidCastException if the argument engine is not an
			// ArgumentEngineWithBoundValues.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("7cf805ad-5975-49d7-9627-fcb0b671b242"));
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
			// Cleared only after the -= lines above, which read OnEvent from these proxies.
			// Clearing them earlier would throw NullReferenceException.
			_OnOnTransformationLineColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			_Transformation_LineColorGuard = null;
			_Transformation_VisibilityGuard = null;
        }


	/// <summary>
	/// The pair table maps input false to output 0 and true to 1, and it is rebuilt on every event.
	/// FunctionExpressionDiscret receives the current LineColor, the bound value, the table, the
	/// client and a fixed Guid, and its returned Color replaces LineColor.
	/// </summary>
	private void OnOnTransformationLineColor(System.Object sender, System.EventArgs e)
	{
		try
		{
			Krug.GraphicEngine.Algorithms.InOutValuePairCollection _pairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = false }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = true }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
			System.Drawing.Color _newOut;
			_newOut = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformColor.FunctionExpressionDiscret(((Krug.GraphicEngine.Figure)Client).LineColor, ((BoundValue)((_Value))), _pairs, (Krug.Tools.Scripting.IScriptModuleClient)Client, new System.Guid("8448d252-d311-4d58-9dec-0dcaeceff956"));
			((Krug.GraphicEngine.Figure)Client).LineColor = _newOut;

		}
		catch (System.Exception ex)
		{
			// Any exception from the casts or the algorithm is traced as a Warning with event id
			// 0. Because the assignment follows the computation, LineColor then keeps its previous
			// value.
			Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
		}
	}
	/// <summary>
	/// Same flow as the line color handler, but the current Visibility goes to
	/// AlgorithmBasicTransformVisibilityX.FunctionExpression, and its VisibilityX result is written
	/// back to it.
	/// </summary>
	private void OnOnTransformationVisibility(System.Object sender, System.EventArgs e)
	{
		try
		{
			Krug.GraphicEngine.Algorithms.InOutValuePairCollection _pairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = false }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 0 }));
			_pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object) { AsObject = true }, new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32) { AsInt32 = 1 }));
			VisibilityX _newOut;
			_newOut = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(((Primitive)Client).Visibility, ((BoundValue)((_Value))), _pairs, (Krug.Tools.Scripting.IScriptModuleClient)Client, new System.Guid("9c74c600-2d45-40db-b836-6ba3beb5973a"));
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
	/// Called from _Stop before the handlers are detached. Its own catch keeps an exception from
	/// cutting _Stop short, so the detaching still happens.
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
	/// Null until _KrugScriptLoad assigns it. Both algorithms receive it as their input value.
	/// </summary>
	private Krug.Tools.Binding.BoundValue _Value;
	public bool Value
	{
		get
		{
			// With no binding, the getter returns AsBoolean of a newly built Boolean
			// AttributeValue instead of reading a value.
			if (_Value ==  null)
				return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
			return _Value.GetValue().AsBoolean;
		}
		set
		{
			// Writes are dropped silently without a binding. Otherwise the bool is wrapped in an
			// AttributeValue and pushed to the binding.
			if (_Value !=  null)
				_Value.SetValue(new Krug.Tools.AttributeValue(value));
		}
	}
	}
}
