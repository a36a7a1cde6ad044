/*
 * Binds script objects, each named _KrugScriptLoader, to graphic primitives across several
 * namespaces. In _KrugScriptLoad each object takes a ScriptModule, casts the module's client to
 * one primitive type, and fetches typed BoundValue slots by fixed Guid from the module's argument
 * engine; its properties then read and write those slots. Every class except the RtfText one also
 * fetches a named Transformation event source and hooks its OnTransformation event through an
 * EventProxy. That event either recolours the line from the Boolean Value or recomputes the
 * client's Visibility. _KrugScriptLoad has to run before _Stop, which unhooks the event and then
 * drops the references it used.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using Krug.Tools;
using Krug.Tools.Serialization;
using Krug.Tools.Logging;
using Krug.Tools.Interfaces;
using Krug.Tools.Entity;
using Krug.Tools.Binding;
using Krug.Tools.DependencyAttributes;
using Krug.Tools.Connections;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.DataLoading;
using Krug.Tools.Generation;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Scripting.EventsBasedScripting;

namespace Aldaza
{
	/// <summary>
	/// Deriving from MarshalByRefObject lets the host call this object by reference across an
	/// application-domain boundary instead of receiving a copy. The fields filled in
	/// _KrugScriptLoad stay in use until _Stop.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject , IStandartScript
	{
		/// <summary>
		/// Set once in _KrugScriptLoad from module.Client cast to Arc. Nothing in this class reads
		/// it afterwards.
		/// </summary>
		private Arc Client;
		private ScriptModule Module;
		private EventProxy _OnOnTransformationLineColor_Proxy;
		private Arc _primitive;
		private Transformation Transformation_LineColor;
		/// <summary>
		/// Each BoundValue field holds whatever GetBoundValue returned. The properties below test
		/// these fields for null before every access.
		/// </summary>
		private BoundValue _Value;
		private BoundValue _LineColor;
		private BoundValue _Visible;
		
		public bool Value
		{
			get
			{
				// With no bound value, the getter returns what a freshly built Boolean
				// AttributeValue reports. Callers get a typed default instead of a
				// NullReferenceException.
				if(_Value == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				// With no bound value the write is dropped silently, so an assignment made before
				// load, or after a lookup that returned null, has no effect.
				if(_Value != null) _Value.SetValue(new AttributeValue(value));
			}
		}
		
		public object LineColor
		{
			get
			{
				// Same null fallback as Value, using the Object type code.
				if(_LineColor == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object).AsObject;
				return _LineColor.GetValue().AsObject;
			}
			set
			{
				if(_LineColor != null) _LineColor.SetValue(new AttributeValue(value));
			}
		}
		
		public int Visible
		{
			get
			{
				if(_Visible == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
				return _Visible.GetValue().AsInt32;
			}
			set
			{
				if(_Visible != null) _Visible.SetValue(new AttributeValue(value));
			}
		}
		
		/// <summary>
		/// Order matters here. The bound values are fetched before the subscription so the handler
		/// can read Value and write LineColor from the first event, and the proxy must exist before
		/// its OnEvent is attached. A client that is not an Arc, or an engine that is not
		/// ArgumentEngineWithBoundValues, throws InvalidCastException and aborts the load before
		/// anything is subscribed.
		/// </summary>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Arc)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6632ddc3-1a6e-4496-943c-48cd26c0d828"));
			_LineColor = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("a2eb8baf-0160-4369-ac41-f43ab144b407"));
			_Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4945e8a6-09fc-464e-96f5-6b2019003e23"));
			// The handler is reached through the proxy's OnEvent rather than directly. The same
			// proxy instance is needed again in _Stop to remove the subscription.
			_OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(OnOnTransformationLineColor));
			_primitive = (Arc)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_LineColor.OnTransformation += new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			// The start hook runs last, once every field is set. Its exceptions are logged rather
			// than rethrown, so load still returns normally.
			_StartUserCode();
		}
		
		/// <summary>
		/// Assumes a completed load. If Transformation_LineColor or the proxy is still null, the
		/// unsubscribe line throws NullReferenceException.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			// A new EventHandler over the same proxy instance's OnEvent compares equal to the one
			// added in load, so -= removes it. This must run before the proxy field is nulled,
			// because building the delegate dereferences it.
			Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			_OnOnTransformationLineColor_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
		}
		
		/// <summary>
		/// Runs on every OnTransformation and reads Value afresh each time. For example, Value true
		/// stores a boxed System.Drawing.Color.Red through the LineColor setter, and false stores
		/// Blue. Any exception is logged as a warning with event id 0 and does not propagate back
		/// to the Transformation that raised the event.
		/// </summary>
		private void OnOnTransformationLineColor(object sender, EventArgs e)
		{
			try
			{
				if (Value)
				{
					LineColor = System.Drawing.Color.Red;
				}
				else
				{
					LineColor = System.Drawing.Color.Blue;
				}
				
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		/// <summary>
		/// Any exception thrown in this try block is logged as a warning and swallowed, so the
		/// caller continues.
		/// </summary>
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
		/// <summary>
		/// Any exception here is logged and swallowed, so _Stop still goes on to unsubscribe and
		/// clear its fields.
		/// </summary>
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
	}
}

namespace Quareno
{
	/// <summary>
	/// Same wiring as the Arc variant, but the client is cast to Ellipse and the three bound values
	/// are looked up under this class's own Guids.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject , IStandartScript
	{
		private Ellipse Client;
		private ScriptModule Module;
		private EventProxy _OnOnTransformationLineColor_Proxy;
		private Ellipse _primitive;
		private Transformation Transformation_LineColor;
		private BoundValue _Value;
		private BoundValue _LineColor;
		private BoundValue _Visible;
		
		public bool Value
		{
			get
			{
				if(_Value == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				if(_Value != null) _Value.SetValue(new AttributeValue(value));
			}
		}
		
		public object LineColor
		{
			get
			{
				if(_LineColor == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object).AsObject;
				return _LineColor.GetValue().AsObject;
			}
			set
			{
				if(_LineColor != null) _LineColor.SetValue(new AttributeValue(value));
			}
		}
		
		public int Visible
		{
			get
			{
				if(_Visible == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
				return _Visible.GetValue().AsInt32;
			}
			set
			{
				if(_Visible != null) _Visible.SetValue(new AttributeValue(value));
			}
		}
		
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Ellipse)module.Client;
			// A Guid lookup that returns null makes the matching property fall back to its typed
			// default on reads and ignore writes.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("972876bd-af7e-4317-a907-20b0b090f513"));
			_LineColor = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("0992c40f-7a50-4001-aeb4-cd73bd58cae1"));
			_Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("9c8856d7-7c41-401b-8540-3973bd198ae3"));
			_OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(OnOnTransformationLineColor));
			_primitive = (Ellipse)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			// The subscription is made before the start hook runs, so events can arrive as soon as
			// this line completes.
			Transformation_LineColor.OnTransformation += new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			_StartUserCode();
		}
		
		public void _Stop()
		{
			_StopUserCode();
			// Removal works only while the proxy field still points at the instance whose OnEvent
			// was added. That is why the proxy is nulled afterwards.
			Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			_OnOnTransformationLineColor_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
		}
		
		/// <summary>
		/// Same colour rule as the Arc variant. For example, Value false writes Blue; an exception
		/// inside is logged, not rethrown.
		/// </summary>
		private void OnOnTransformationLineColor(object sender, EventArgs e)
		{
			try
			{
				if (Value)
				{
					LineColor = System.Drawing.Color.Red;
				}
				else
				{
					LineColor = System.Drawing.Color.Blue;
				}
				
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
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
	}
}

namespace Symetor
{
	/// <summary>
	/// Holds only bound values for an RtfText client. No Transformation or EventProxy is involved,
	/// so nothing here reacts to events.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject , IStandartScript
	{
		private RtfText Client;
		private ScriptModule Module;
		private RtfText _primitive;
		private BoundValue _Visible;
		private BoundValue _Value;
		
		public int Visible
		{
			get
			{
				// Falls back to an Int32 AttributeValue's default when no bound value was found.
				if(_Visible == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
				return _Visible.GetValue().AsInt32;
			}
			set
			{
				if(_Visible != null) _Visible.SetValue(new AttributeValue(value));
			}
		}
		
		public bool Value
		{
			get
			{
				if(_Value == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				if(_Value != null) _Value.SetValue(new AttributeValue(value));
			}
		}
		
		/// <summary>
		/// With no event source to look up, load only casts the client, fetches two bound values
		/// and the named primitive, then runs the start hook.
		/// </summary>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (RtfText)module.Client;
			_Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b3835ee0-87a3-48e1-9ea1-7e23772920d1"));
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("42b321b2-b895-4dcf-bf28-1cb6915b0446"));
			_primitive = (RtfText)Module.Client.GetEventSourceInstance("_primitive");
			_StartUserCode();
		}
		
		/// <summary>
		/// Only clears _primitive. There is no subscription to remove, so stopping does not depend
		/// on earlier fields being set.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			_primitive = null;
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
	}
}

namespace Prilalia
{
	/// <summary>
	/// Polygon variant of the colour script, wired identically: three bound values, one LineColor
	/// transformation, and a handler that picks Red or Blue from Value.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject , IStandartScript
	{
		private Polygon Client;
		private ScriptModule Module;
		private EventProxy _OnOnTransformationLineColor_Proxy;
		private Polygon _primitive;
		private Transformation Transformation_LineColor;
		private BoundValue _Value;
		private BoundValue _LineColor;
		private BoundValue _Visible;
		
		public bool Value
		{
			get
			{
				if(_Value == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				if(_Value != null) _Value.SetValue(new AttributeValue(value));
			}
		}
		
		public object LineColor
		{
			get
			{
				if(_LineColor == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object).AsObject;
				return _LineColor.GetValue().AsObject;
			}
			set
			{
				if(_LineColor != null) _LineColor.SetValue(new AttributeValue(value));
			}
		}
		
		public int Visible
		{
			get
			{
				if(_Visible == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
				return _Visible.GetValue().AsInt32;
			}
			set
			{
				if(_Visible != null) _Visible.SetValue(new AttributeValue(value));
			}
		}
		
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Polygon)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("32bb5b8e-eb98-44b4-89ca-b34aae235894"));
			_LineColor = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("01b246d8-929c-475a-9981-b088a391b2e7"));
			_Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b059f891-ca3f-45c3-bff6-6ca7f1e00906"));
			_OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(OnOnTransformationLineColor));
			// Both this field and Client come from module.Client, but this one is resolved by the
			// name "_primitive" and cast to Polygon separately.
			_primitive = (Polygon)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_LineColor.OnTransformation += new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			_StartUserCode();
		}
		
		public void _Stop()
		{
			_StopUserCode();
			// Unsubscribes before the fields are nulled. Reversing these steps would throw
			// NullReferenceException when building the delegate.
			Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			_OnOnTransformationLineColor_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
		}
		
		/// <summary>
		/// A true Value gives Color.Red and false gives Color.Blue. The result goes out through the
		/// LineColor setter, which drops it if the bound value is missing.
		/// </summary>
		private void OnOnTransformationLineColor(object sender, EventArgs e)
		{
			try
			{
				if (Value)
				{
					LineColor = System.Drawing.Color.Red;
				}
				else
				{
					LineColor = System.Drawing.Color.Blue;
				}
				
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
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
	}
}

namespace Zenvarix
{
	/// <summary>
	/// A second Polygon variant with the same structure, whose bound values are looked up under
	/// Guids that differ from the other Polygon class.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject , IStandartScript
	{
		private Polygon Client;
		private ScriptModule Module;
		private EventProxy _OnOnTransformationLineColor_Proxy;
		private Polygon _primitive;
		private Transformation Transformation_LineColor;
		private BoundValue _Value;
		private BoundValue _LineColor;
		private BoundValue _Visible;
		
		public bool Value
		{
			get
			{
				if(_Value == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				if(_Value != null) _Value.SetValue(new AttributeValue(value));
			}
		}
		
		public object LineColor
		{
			get
			{
				if(_LineColor == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object).AsObject;
				return _LineColor.GetValue().AsObject;
			}
			set
			{
				if(_LineColor != null) _LineColor.SetValue(new AttributeValue(value));
			}
		}
		
		public int Visible
		{
			get
			{
				if(_Visible == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
				return _Visible.GetValue().AsInt32;
			}
			set
			{
				if(_Visible != null) _Visible.SetValue(new AttributeValue(value));
			}
		}
		
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Polygon)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7b6220c5-7932-4303-bdf9-dab3a31a6301"));
			_LineColor = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1c20474e-80b4-4a73-88a4-4981e8cff847"));
			_Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2d52f326-5b7b-4c4b-b5fc-03bba3147225"));
			// The proxy is created before it is attached, so the += below always has a non-null
			// target.
			_OnOnTransformationLineColor_Proxy = new EventProxy(new EventHandler(OnOnTransformationLineColor));
			_primitive = (Polygon)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_LineColor.OnTransformation += new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			_StartUserCode();
		}
		
		public void _Stop()
		{
			_StopUserCode();
			Transformation_LineColor.OnTransformation -= new EventHandler(_OnOnTransformationLineColor_Proxy.OnEvent);
			_OnOnTransformationLineColor_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
		}
		
		private void OnOnTransformationLineColor(object sender, EventArgs e)
		{
			try
			{
				// Value is read through its property, so a missing bound value gives the Boolean
				// default and the Blue branch runs only if that default is false.
				if (Value)
				{
					LineColor = System.Drawing.Color.Red;
				}
				else
				{
					LineColor = System.Drawing.Color.Blue;
				}
				
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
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
	}
}

namespace Galvoza
{
	/// <summary>
	/// Drives a StrightLine's Visibility from a single Boolean bound value instead of setting a
	/// line colour.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject , IStandartScript
	{
		private StrightLine Client;
		private ScriptModule Module;
		private EventProxy _OnOnTransformationVisibility_Proxy;
		private StrightLine _primitive;
		private Transformation Transformation_Visibility;
		private BoundValue _Value;
		
		public bool Value
		{
			get
			{
				if(_Value == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				if(_Value != null) _Value.SetValue(new AttributeValue(value));
			}
		}
		
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (StrightLine)module.Client;
			// The only bound value here. The handler passes the BoundValue itself, not the Boolean
			// read through Value, to the visibility algorithm.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1e5244b9-7984-4d08-869b-5e5796312805"));
			_OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(OnOnTransformationVisibility));
			_primitive = (StrightLine)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			// The handler is hooked to the Transformation named "Transformation_Visibility" rather
			// than a LineColor one.
			Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_StartUserCode();
		}
		
		public void _Stop()
		{
			_StopUserCode();
			// Removes the same proxy-based handler added in load, then clears the references.
			Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_Visibility = null;
		}
		
		/// <summary>
		/// Builds a fresh two-entry table on each event: object false paired with Int32 0, and
		/// object true paired with Int32 1. It passes that table, the current Client.Visibility,
		/// the bound value, the client and a fixed Guid to
		/// AlgorithmBasicTransformVisibilityX.FunctionExpression, then writes the returned
		/// VisibilityX back. How the table is applied is decided inside FunctionExpression.
		/// </summary>
		private void OnOnTransformationVisibility(object sender, EventArgs e)
		{
			try
			{
				InOutValuePairCollection pairs = new InOutValuePairCollection();
				{
					AttributeValue valueA = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
					// The input side is typed Object and holds a boxed bool, so each entry pairs a
					// Boolean input with an Int32 output.
					valueA.AsObject = false;
					AttributeValue valueB = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
					valueB.AsInt32 = 0;
					pairs.Add(new InOutValuePair(valueA, valueB));
				}
				{
					AttributeValue valueA = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
					valueA.AsObject = true;
					AttributeValue valueB = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
					valueB.AsInt32 = 1;
					pairs.Add(new InOutValuePair(valueA, valueB));
				}
				// _Value is passed even when it is null, leaving that case to FunctionExpression.
				VisibilityX res = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,  _Value, pairs, Client, new Guid("e7532bd2-9daf-4e0f-a33d-f3d77866e58c"));
				// The assignment happens only after FunctionExpression returns. If the call
				// throws, the catch logs it and Visibility keeps its previous value.
				Client.Visibility = res;
				
				
				
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		/// <summary>
		/// Exceptions here are logged as warnings and not rethrown, so _KrugScriptLoad completes.
		/// </summary>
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
	}
}

namespace Dalnebex
{
	/// <summary>
	/// Same visibility script as the other StrightLine class, including the Guid used for the Value
	/// lookup and the one passed to the algorithm.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject , IStandartScript
	{
		private StrightLine Client;
		private ScriptModule Module;
		private EventProxy _OnOnTransformationVisibility_Proxy;
		private StrightLine _primitive;
		private Transformation Transformation_Visibility;
		private BoundValue _Value;
		
		public bool Value
		{
			get
			{
				if(_Value == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				if(_Value != null) _Value.SetValue(new AttributeValue(value));
			}
		}
		
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (StrightLine)module.Client;
			// This is the same Guid the other StrightLine class uses for its Value lookup.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1e5244b9-7984-4d08-869b-5e5796312805"));
			_OnOnTransformationVisibility_Proxy = new EventProxy(new EventHandler(OnOnTransformationVisibility));
			_primitive = (StrightLine)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			Transformation_Visibility.OnTransformation += new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_StartUserCode();
		}
		
		public void _Stop()
		{
			_StopUserCode();
			Transformation_Visibility.OnTransformation -= new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_Visibility = null;
		}
		
		private void OnOnTransformationVisibility(object sender, EventArgs e)
		{
			try
			{
				// The table is rebuilt on every event, so entries added during one call never
				// carry over to the next.
				InOutValuePairCollection pairs = new InOutValuePairCollection();
				{
					AttributeValue valueA = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
					valueA.AsObject = false;
					AttributeValue valueB = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
					valueB.AsInt32 = 0;
					pairs.Add(new InOutValuePair(valueA, valueB));
				}
				{
					AttributeValue valueA = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
					valueA.AsObject = true;
					AttributeValue valueB = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
					valueB.AsInt32 = 1;
					pairs.Add(new InOutValuePair(valueA, valueB));
				}
				VisibilityX res = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,  _Value, pairs, Client, new Guid("e7532bd2-9daf-4e0f-a33d-f3d77866e58c"));
				// Written back only after a successful call. An exception leaves Client.Visibility
				// untouched and is logged below.
				Client.Visibility = res;
				
				
				
			}
			catch (Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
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
		/// <summary>
		/// Exceptions raised here are logged, so _Stop still unsubscribes from
		/// Transformation_Visibility afterwards.
		/// </summary>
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
	}
}
