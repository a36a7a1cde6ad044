/*
 * Registers a set of script loaders by key and defines loaders that drive a drawing primitive's
 * line color and visibility from a bound boolean value. A host looks up a key in
 * ScriptAssembly.ModuleFactories, calls the factory to get a loader, then calls _KrugScriptLoad
 * with a ScriptModule. The loader caches the module's client primitive, resolves two bound values
 * by Guid, finds two named Transformation event sources and subscribes to their OnTransformation
 * events. Each event recomputes one property of the client from the boolean: a red or blue line
 * color, or a visibility built from a false-to-0, true-to-1 table. _Stop undoes the subscriptions
 * and needs a prior successful load.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Drawing;

using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Logging;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms ;
using Krug.GraphicEngine.Finders ;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Services;
using Krug.Tools.Binding;
using Rectangle = Krug.GraphicEngine.Primitives.Rectangle;

namespace Enginea807d3bc0f6a4225a73d7bea340eae4a 
{
	/// <summary>
	/// Holds the key-to-factory table; the static constructor fills it before the first access to
	/// ModuleFactories, so callers find it already populated.
	/// </summary>
	public static class ScriptAssembly
	{
		/// <summary>
		/// Each key is the name of the namespace whose _KrugScriptLoader the factory builds; the
		/// factory returns object, so the caller casts it, for example to IStandartScript, before
		/// use.
		/// </summary>
		public static readonly Dictionary<string, CreateAction<object>> ModuleFactories = new Dictionary<string, CreateAction<object>>();

		static ScriptAssembly()
		{
			// Indexer assignment replaces an existing entry instead of throwing, so a repeated key
			// would keep the last factory; every call of a factory creates a new, unloaded loader
			// that still needs _KrugScriptLoad.
			ModuleFactories["Krug9e32a8dffc744522827004ccc74af28e"] = delegate { return new Krug9e32a8dffc744522827004ccc74af28e._KrugScriptLoader(); };
			ModuleFactories["Krugcaadca73e83749d7bd2cc538ad8ed98c"] = delegate { return new Krugcaadca73e83749d7bd2cc538ad8ed98c._KrugScriptLoader(); };
			ModuleFactories["Krug8cbb3425e16f428a987958a25e787e06"] = delegate { return new Krug8cbb3425e16f428a987958a25e787e06._KrugScriptLoader(); };
			ModuleFactories["Krug38b13018ccf741a4b2245b5f01d007ed"] = delegate { return new Krug38b13018ccf741a4b2245b5f01d007ed._KrugScriptLoader(); };
			ModuleFactories["Krugf27dace65d754fe5ba17732e2b7328f7"] = delegate { return new Krugf27dace65d754fe5ba17732e2b7328f7._KrugScriptLoader(); };
			ModuleFactories["Krugb3bab2004aaf4056bc66352c113ac223"] = delegate { return new Krugb3bab2004aaf4056bc66352c113ac223._KrugScriptLoader(); };
			ModuleFactories["Krugcaa03dae6c3f481ebf0b48f15436cdc3"] = delegate { return new Krugcaa03dae6c3f481ebf0b48f15436cdc3._KrugScriptLoader(); };
			ModuleFactories["Krug0d6e157ea8cf4fefa2889d613db1525b"] = delegate { return new Krug0d6e157ea8cf4fefa2889d613db1525b._KrugScriptLoader(); };
		}
	}
}

namespace Krug9e32a8dffc744522827004ccc74af28e 
{
	#region Krug
	/// <summary>
	/// Loader for a Rectangle client: after _KrugScriptLoad it reacts to two transformation events
	/// of the module, recoloring the rectangle's line and recomputing its visibility. Deriving from
	/// MarshalByRefObject lets a host in another application domain call it through a proxy instead
	/// of a serialized copy.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
	#endregion
		#region ClassMembers
		/// <summary>
		/// The module's client cast to Rectangle; the event handlers read and write its LineColor
		/// and Visibility, so it must be set before any event fires.
		/// </summary>
		private Rectangle Client;
		private ScriptModule Module;
		/// <summary>
		/// Proxies are kept in fields because unsubscribing needs the same delegate target: a fresh
		/// EventProxy's OnEvent would not compare equal, and -= would leave the handler attached.
		/// </summary>
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		/// <summary>
		/// Resolved by name during load and released in _Stop.
		/// </summary>
		private Rectangle _primitive;
		/// <summary>
		/// The two event sources whose OnTransformation events trigger the handlers; both are
		/// looked up by name in _KrugScriptLoad.
		/// </summary>
		private Transformation Transformation_LineColor;
		private Transformation Transformation_Visibility;
		#endregion 
		#region Value
		/// <summary>
		/// Reads the bound value on each access, so the handlers see its state at event time rather
		/// than at load time.
		/// </summary>
		public bool Value {
			get {
				// Before load, or when the argument engine returned no bound value, this yields
				// whatever a new Boolean-typed AttributeValue reports instead of throwing.
				if (_Value == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set {
				// Writes are dropped silently while unbound; otherwise the value is wrapped in a
				// new AttributeValue and pushed to the binding.
				if (_Value != null)	_Value.SetValue (new AttributeValue(value));
			}
		}
		BoundValue _Value;
		#endregion
		#region Visible
		/// <summary>
		/// Same pattern as Value, for an Int32 binding; the unbound default comes from a new
		/// Int32-typed AttributeValue.
		/// </summary>
		public int Visible {
			get {
				if (_Visible == null) return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32;
				return _Visible.GetValue().AsInt32;
			}
			set {
				if (_Visible != null) _Visible.SetValue (new AttributeValue(value));
			}
		}
		BoundValue _Visible;
		#endregion

		/// <summary>
		/// Client and both bound values are assigned before the proxies are subscribed, so an event
		/// raised right after subscription finds them ready; the start hook runs last, with
		/// everything wired.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module) {
			Module = module; 
			Client = (Rectangle)module.Client;
			// The cast requires the module's argument engine to be an
			// ArgumentEngineWithBoundValues; any other engine makes the cast throw, and load stops
			// here with nothing subscribed.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("91b517e3-780e-4481-ac12-8a70edf9c581")); 
			_Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("70b92673-792e-49fc-a900-a0f0a6404c29")); 
			// Each proxy wraps one private handler; its OnEvent is the delegate that gets attached
			// to the event.
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
			// Event sources are looked up by fixed names; the casts require the named objects to
			// be a Rectangle and two Transformation instances.
			_primitive = (Rectangle)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			// Subscriptions come after every field the handlers use has been assigned.
			Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
			_StartUserCode();
		}
		/// <summary>
		/// Requires a prior _KrugScriptLoad, since it dereferences the Transformation fields that
		/// load assigns. The stop hook runs first while the handlers are still attached, then the
		/// subscriptions are removed through the stored proxies, then references are released so
		/// the loader no longer holds the module's objects.
		/// </summary>
		public void _Stop() {
			_StopUserCode();
			Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
			_OnOnTransformationLineColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
			Transformation_Visibility = null;
		}
		/// <summary>
		/// Runs on each LineColor transformation: true paints the line red, and false or the
		/// unbound default paints it blue. Exceptions are logged as warnings instead of escaping
		/// into the event source.
		/// </summary>
		private void OnOnTransformationLineColor (object sender, EventArgs e) {
			try {


				if (Value)
				{
				Client.LineColor = Color.Red;
				}
				else
				{
				Client.LineColor = Color.Blue;
				}




			}
			catch (Exception ex) {
				// Logged at Warning level with event id 0; the handler then returns normally.
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
		}
		/// <summary>
		/// Recomputes Client.Visibility on each visibility transformation by handing a value table
		/// to AlgorithmBasicTransformVisibilityX.
		/// </summary>
		private void OnOnTransformationVisibility (object sender, EventArgs e) {
			try {


				// The table is rebuilt on every event and pairs input false with output 0 and
				// input true with output 1.
				InOutValuePairCollection binaryDispatcherInOutValuePairs = new InOutValuePairCollection();
				AttributeValue OutValue0 = new AttributeValue(AttributeValue.TypeCode.Int32);
				// Inputs are Object-typed AttributeValues holding boxed booleans; outputs are
				// Int32-typed.
				AttributeValue InValue0 = new AttributeValue(AttributeValue.TypeCode.Object);
				InValue0.AsObject = false;
				OutValue0.AsInt32 = 0;
				binaryDispatcherInOutValuePairs.Add(new InOutValuePair(InValue0,OutValue0));

				AttributeValue OutValue1 = new AttributeValue(AttributeValue.TypeCode.Int32);
				AttributeValue InValue1 = new AttributeValue(AttributeValue.TypeCode.Object);
				InValue1.AsObject = true;
				OutValue1.AsInt32 = 1;
				binaryDispatcherInOutValuePairs.Add(new InOutValuePair(InValue1,OutValue1));


				// The current Visibility, the BoundValue object itself rather than its read
				// boolean, and the pair table go to FunctionExpression together with the client
				// and a fixed Guid; its result replaces Client.Visibility.
				VisibilityX algorithmBasicTransformVisibilityX = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,_Value,binaryDispatcherInOutValuePairs,Client,new Guid("103a2d48-ffe5-4e65-9f63-85dbfab2eabd"));
				Client.Visibility = algorithmBasicTransformVisibilityX;


			}
			catch (Exception ex) {
				// If building the table or the call fails, the warning is logged and
				// Client.Visibility keeps its previous value, because the assignment comes after
				// the call.
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
		}
		/// <summary>
		/// This function is used to start the scripting
		/// </summary>
		private void _StartUserCode ()
		{
			// Called as the last step of _KrugScriptLoad; an exception here is logged, not
			// rethrown, so load still completes.
			try
			{

			}
			catch (Exception ex) {
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
			
		}
		/// <summary>
		/// This function is used to stop the scripting
		/// </summary>
		private void _StopUserCode ()
		{
			// Called first in _Stop, before the event subscriptions are removed; failures are
			// logged so _Stop still goes on to unsubscribe.
			try
			{

			}
			catch (Exception ex) {
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
		}
	}
}

namespace Krugcaadca73e83749d7bd2cc538ad8ed98c 
{

	#region Krug
	/// <summary>
	/// Same wiring as the Rectangle loader but for an Arc client; the Guids for the bound values
	/// and for the visibility call differ, so this loader reads its own bindings.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
	#endregion
		#region ClassMembers
		private Arc Client;
		private ScriptModule Module;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		private Arc _primitive;
		private Transformation Transformation_LineColor;
		private Transformation Transformation_Visibility;
		#endregion 
		#region Value
		public bool Value {
			get {
				if (_Value == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set {
				if (_Value != null)	_Value.SetValue (new AttributeValue(value));
			}
		}
		BoundValue _Value;
		#endregion
		#region Visible
		public int Visible {
			get {
				if (_Visible == null) return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32;
				return _Visible.GetValue().AsInt32;
			}
			set {
				if (_Visible != null) _Visible.SetValue (new AttributeValue(value));
			}
		}
		BoundValue _Visible;
		#endregion

		public void _KrugScriptLoad(ScriptModule module) {
			Module = module; 
			Client = (Arc)module.Client;
			// These Guids are looked up in the module's argument engine; if a lookup returns null,
			// Value and Visible fall back to their defaults.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("29421fae-033f-430b-90e7-d3e43bc827da")); 
			_Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ba56450d-4fab-40c1-be50-9528af1ec357")); 
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
			_primitive = (Arc)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
			_StartUserCode();
		}
		public void _Stop() {
			_StopUserCode();
			// Removal uses the proxies created in load, so both proxy fields must still be set at
			// this point.
			Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
			_OnOnTransformationLineColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
			Transformation_Visibility = null;
		}
		private void OnOnTransformationLineColor (object sender, EventArgs e) {
			try {


				// Reads the bound boolean at event time: true gives a red arc outline, false a
				// blue one.
				if (Value)
				{
				Client.LineColor = Color.Red;
				}
				else
				{
				Client.LineColor = Color.Blue;
				}




			}
			catch (Exception ex) {
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
		}
		private void OnOnTransformationVisibility (object sender, EventArgs e) {
			try {


				InOutValuePairCollection binaryDispatcherInOutValuePairs = new InOutValuePairCollection();
				AttributeValue OutValue0 = new AttributeValue(AttributeValue.TypeCode.Int32);
				AttributeValue InValue0 = new AttributeValue(AttributeValue.TypeCode.Object);
				InValue0.AsObject = false;
				OutValue0.AsInt32 = 0;
				binaryDispatcherInOutValuePairs.Add(new InOutValuePair(InValue0,OutValue0));

				AttributeValue OutValue1 = new AttributeValue(AttributeValue.TypeCode.Int32);
				AttributeValue InValue1 = new AttributeValue(AttributeValue.TypeCode.Object);
				InValue1.AsObject = true;
				OutValue1.AsInt32 = 1;
				binaryDispatcherInOutValuePairs.Add(new InOutValuePair(InValue1,OutValue1));


				// Unlike the LineColor handler, this passes the BoundValue object rather than the
				// boolean read through Value.
				VisibilityX algorithmBasicTransformVisibilityX = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,_Value,binaryDispatcherInOutValuePairs,Client,new Guid("810f81e9-48a0-4327-b68d-98fc22dbc2ae"));
				Client.Visibility = algorithmBasicTransformVisibilityX;


			}
			catch (Exception ex) {
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
		}
		/// <summary>
		/// This function is used to start the scripting
		/// </summary>
		private void _StartUserCode ()
		{
			try
			{

			}
			catch (Exception ex) {
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
			
		}
		/// <summary>
		/// This function is used to stop the scripting
		/// </summary>
		private void _StopUserCode ()
		{
			try
			{

			}
			catch (Exception ex) {
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
		}
	}
}

namespace Krug8cbb3425e16f428a987958a25e787e06 
{

	#region Krug
	/// <summary>
	/// Loader for a StrightLine client that matches the other loaders step for step; only the
	/// client casts and the Guids differ.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
	#endregion
		#region ClassMembers
		private StrightLine Client;
		private ScriptModule Module;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		private StrightLine _primitive;
		private Transformation Transformation_LineColor;
		private Transformation Transformation_Visibility;
		#endregion 
		#region Value
		public bool Value {
			get {
				if (_Value == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set {
				if (_Value != null)	_Value.SetValue (new AttributeValue(value));
			}
		}
		BoundValue _Value;
		#endregion
		#region Visible
		public int Visible {
			get {
				if (_Visible == null) return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32;
				return _Visible.GetValue().AsInt32;
			}
			set {
				if (_Visible != null) _Visible.SetValue (new AttributeValue(value));
			}
		}
		BoundValue _Visible;
		#endregion

		public void _KrugScriptLoad(ScriptModule module) {
			Module = module; 
			// The cast throws if the module's client is not a StrightLine, before any field other
			// than Module is set.
			Client = (StrightLine)module.Client;
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("68793fd7-65be-4086-9c1c-0b944ee4d492")); 
			_Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("be057709-dec6-424b-959b-5ac7e324b6d7")); 
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
			_primitive = (StrightLine)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			// After these two lines the loader stays attached to both events until _Stop detaches
			// it.
			Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
			_StartUserCode();
		}
		public void _Stop() {
			_StopUserCode();
			Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
			_OnOnTransformationLineColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
			Transformation_Visibility = null;
		}
		private void OnOnTransformationLineColor (object sender, EventArgs e) {
			try {


				if (Value)
				{
				Client.LineColor = Color.Red;
				}
				else
				{
				Client.LineColor = Color.Blue;
				}




			}
			catch (Exception ex) {
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
		}
		private void OnOnTransformationVisibility (object sender, EventArgs e) {
			try {


				// The two pairs, false to 0 and true to 1, are created fresh on each event, so no
				// table state carries over between events.
				InOutValuePairCollection binaryDispatcherInOutValuePairs = new InOutValuePairCollection();
				AttributeValue OutValue0 = new AttributeValue(AttributeValue.TypeCode.Int32);
				AttributeValue InValue0 = new AttributeValue(AttributeValue.TypeCode.Object);
				InValue0.AsObject = false;
				OutValue0.AsInt32 = 0;
				binaryDispatcherInOutValuePairs.Add(new InOutValuePair(InValue0,OutValue0));

				AttributeValue OutValue1 = new AttributeValue(AttributeValue.TypeCode.Int32);
				AttributeValue InValue1 = new AttributeValue(AttributeValue.TypeCode.Object);
				InValue1.AsObject = true;
				OutValue1.AsInt32 = 1;
				binaryDispatcherInOutValuePairs.Add(new InOutValuePair(InValue1,OutValue1));


				// This Guid is specific to this loader's visibility call and differs from the
				// bound-value Guids used in load.
				VisibilityX algorithmBasicTransformVisibilityX = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,_Value,binaryDispatcherInOutValuePairs,Client,new Guid("025a4f04-2f5e-4f11-9f95-3cca02d1cbb2"));
				Client.Visibility = algorithmBasicTransformVisibilityX;


			}
			catch (Exception ex) {
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
		}
		/// <summary>
		/// This function is used to start the scripting
		/// </summary>
		private void _StartUserCode ()
		{
			try
			{

			}
			catch (Exception ex) {
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
			
		}
		/// <summary>
		/// This function is used to stop the scripting
		/// </summary>
		private void _StopUserCode ()
		{
			try
			{

			}
			catch (Exception ex) {
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
		}
	}
}

namespace Krug38b13018ccf741a4b2245b5f01d007ed 
{

	#region Krug
	/// <summary>
	/// A second Rectangle loader registered under its own key; its code matches the first Rectangle
	/// loader, but it resolves different bound values and passes a different Guid to the visibility
	/// call, so the two loaders read separate bindings.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript {
	#endregion
		#region ClassMembers
		private Rectangle Client;
		private ScriptModule Module;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationLineColor_Proxy;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		private Rectangle _primitive;
		private Transformation Transformation_LineColor;
		private Transformation Transformation_Visibility;
		#endregion 
		#region Value
		public bool Value {
			get {
				if (_Value == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set {
				if (_Value != null)	_Value.SetValue (new AttributeValue(value));
			}
		}
		BoundValue _Value;
		#endregion
		#region Visible
		public int Visible {
			get {
				if (_Visible == null) return new AttributeValue(AttributeValue.TypeCode.Int32).AsInt32;
				return _Visible.GetValue().AsInt32;
			}
			set {
				if (_Visible != null) _Visible.SetValue (new AttributeValue(value));
			}
		}
		BoundValue _Visible;
		#endregion

		public void _KrugScriptLoad(ScriptModule module) {
			Module = module; 
			Client = (Rectangle)module.Client;
			// Bound values are fetched once at load; later reads and writes through Value and
			// Visible go to these same BoundValue objects.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5ba901c3-2f38-498e-9657-15452e3de948")); 
			_Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("b82a816d-4440-41ee-b6d6-4f4fe073360f")); 
			_OnOnTransformationLineColor_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationLineColor);
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnOnTransformationVisibility);
			_primitive = (Rectangle)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_LineColor = (Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			Transformation_Visibility = (Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			Transformation_LineColor.OnTransformation += _OnOnTransformationLineColor_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;
			_StartUserCode();
		}
		public void _Stop() {
			_StopUserCode();
			Transformation_LineColor.OnTransformation -= _OnOnTransformationLineColor_Proxy.OnEvent;
			Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;
			_OnOnTransformationLineColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_LineColor = null;
			Transformation_Visibility = null;
		}
		private void OnOnTransformationLineColor (object sender, EventArgs e) {
			try {


				// Example: if the bound value reads true when LineColor transforms, the
				// rectangle's line becomes Color.Red; once it flips to false, the next event sets
				// Color.Blue.
				if (Value)
				{
				Client.LineColor = Color.Red;
				}
				else
				{
				Client.LineColor = Color.Blue;
				}




			}
			catch (Exception ex) {
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
		}
		private void OnOnTransformationVisibility (object sender, EventArgs e) {
			try {


				InOutValuePairCollection binaryDispatcherInOutValuePairs = new InOutValuePairCollection();
				AttributeValue OutValue0 = new AttributeValue(AttributeValue.TypeCode.Int32);
				AttributeValue InValue0 = new AttributeValue(AttributeValue.TypeCode.Object);
				InValue0.AsObject = false;
				OutValue0.AsInt32 = 0;
				binaryDispatcherInOutValuePairs.Add(new InOutValuePair(InValue0,OutValue0));

				AttributeValue OutValue1 = new AttributeValue(AttributeValue.TypeCode.Int32);
				AttributeValue InValue1 = new AttributeValue(AttributeValue.TypeCode.Object);
				InValue1.AsObject = true;
				OutValue1.AsInt32 = 1;
				binaryDispatcherInOutValuePairs.Add(new InOutValuePair(InValue1,OutValue1));


				// The result is assigned only after FunctionExpression returns, so
				// Client.Visibility changes once per successful event.
				VisibilityX algorithmBasicTransformVisibilityX = AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility,_Value,binaryDispatcherInOutValuePairs,Client,new Guid("3b62ad15-609f-406e-9455-7373f76600a1"));
				Client.Visibility = algorithmBasicTransformVisibilityX;


			}
			catch (Exception ex) {
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
		}
		/// <summary>
		/// This function is used to start the scripting
		/// </summary>
		private void _StartUserCode ()
		{
			try
			{

			}
			catch (Exception ex) {
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
			
		}
		/// <summary>
		/// This function is used to stop the scripting
		/// </summary>
		private void _StopUserCode ()
		{
			// Any exception raised here is traced as a warning, so _Stop goes on to detach the
			// event handlers.
			try
			{

			}
			catch (Exception ex) {
				Log.System.TraceData (TraceEventType.Warning, 0, ex);	
			}
		}
	}
}
