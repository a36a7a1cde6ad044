/*
 * Drives a VolumeRectangle primitive from bound Boolean arguments and named event sources.
 * _KrugScriptLoad resolves thirteen bound values by GUID and wraps three handlers in event
 * proxies. It then fetches two reactions and one transformation from the client by name and
 * attaches the handlers. The handlers do three things: one reaction writes false to eleven bound
 * values, the other sets the two IsInversion values, and the transformation recomputes the
 * client's IsInversion through a Boolean lookup table. _Stop runs the stop hook, detaches each
 * handler through the same proxy it was attached with, and then clears the references. So _Stop
 * must follow exactly one _KrugScriptLoad.
 */
using Krug.Tools;
using System;
using System.Diagnostics;
using KrugAlarmService = global::Krug.ObjectModel.AlarmService;
using KrugAlarmServiceInterfaces = global::Krug.ObjectModel.AlarmServiceInterfaces;
using KrugBinding = global::Krug.Tools.Binding;
using KrugChart = global::Krug.GraphicEngine.Chart;
using KrugCopyMove = global::Krug.GraphicEngine.Algorithms.Reactions.CopyMove;
using KrugEventAction = global::Krug.GraphicEngine.Algorithms.Reactions.EventAction;
using KrugGraphicEngine = global::Krug.GraphicEngine;
using KrugGraphicEngineActions = global::Krug.GraphicEngine.Algorithms.Reactions.Reactions;
using KrugLogging = global::Krug.Tools.Logging;
using KrugPrimitives = global::Krug.GraphicEngine.Primitives;
using KrugReaction = global::Krug.GraphicEngine.Algorithms.Reactions.Reaction;
using KrugScripting = global::Krug.Tools.Scripting;
using KrugTransform = global::Krug.GraphicEngine.Transform;
namespace Selmerex
{
	/// <summary>
	/// MarshalByRefObject lets the host in another application domain call _KrugScriptLoad and
	/// _Stop through a proxy.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		private Krug.GraphicEngine.Primitives.VolumeRectangle Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		/// <summary>
		/// Each proxy is kept so that _Stop detaches the same OnEvent delegate it attached. A
		/// delegate taken from a new proxy would have a different target and would not be removed.
		/// </summary>
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReaction52d71b39af1249f5b4525a04bb7beabd_Proxy;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationIsInversion_Proxy;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReactione9728bc2a1cf4bbd8ae38d8e819ac45e_Proxy;
		private Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;
		private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction52d71b39af1249f5b4525a04bb7beabd;
		private Krug.GraphicEngine.Transformation Transformation_IsInversion;
		private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactione9728bc2a1cf4bbd8ae38d8e819ac45e;
		/// <summary>
		/// These are bound values resolved by GUID in _KrugScriptLoad. Any of them may be null, and
		/// the matching property then treats the argument as unbound.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value;
		private Krug.Tools.Binding.BoundValue _Value1;
		private Krug.Tools.Binding.BoundValue _Value2;
		private Krug.Tools.Binding.BoundValue _Value3;
		private Krug.Tools.Binding.BoundValue _Value4;
		private Krug.Tools.Binding.BoundValue _Value5;
		private Krug.Tools.Binding.BoundValue _Value6;
		private Krug.Tools.Binding.BoundValue _Value7;
		private Krug.Tools.Binding.BoundValue _Value8;
		private Krug.Tools.Binding.BoundValue _Value9;
		private Krug.Tools.Binding.BoundValue _Value10;
		private Krug.Tools.Binding.BoundValue _IsInversion;
		private Krug.Tools.Binding.BoundValue _IsInversion1;
		/// <summary>
		/// When _Value is null, the getter returns the Boolean default of a fresh AttributeValue
		/// and the setter drops the write. Otherwise both go through the bound value. Value1 to
		/// Value10 and both IsInversion properties repeat this pattern, each with its own field.
		/// </summary>
		public bool Value {get{if(_Value == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value.GetValue().AsBoolean;}set{if(_Value != null) _Value.SetValue(new global::Krug.Tools.AttributeValue(value));}}
		public bool Value1 {get{if(_Value1 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value1.GetValue().AsBoolean;}set{if(_Value1 != null) _Value1.SetValue(new global::Krug.Tools.AttributeValue(value));}}
		public bool Value2 {get{if(_Value2 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value2.GetValue().AsBoolean;}set{if(_Value2 != null) _Value2.SetValue(new global::Krug.Tools.AttributeValue(value));}}
		public bool Value3 {get{if(_Value3 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value3.GetValue().AsBoolean;}set{if(_Value3 != null) _Value3.SetValue(new global::Krug.Tools.AttributeValue(value));}}
		public bool Value4 {get{if(_Value4 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value4.GetValue().AsBoolean;}set{if(_Value4 != null) _Value4.SetValue(new global::Krug.Tools.AttributeValue(value));}}
		public bool Value5 {get{if(_Value5 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value5.GetValue().AsBoolean;}set{if(_Value5 != null) _Value5.SetValue(new global::Krug.Tools.AttributeValue(value));}}
		public bool Value6 {get{if(_Value6 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value6.GetValue().AsBoolean;}set{if(_Value6 != null) _Value6.SetValue(new global::Krug.Tools.AttributeValue(value));}}
		public bool Value7 {get{if(_Value7 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value7.GetValue().AsBoolean;}set{if(_Value7 != null) _Value7.SetValue(new global::Krug.Tools.AttributeValue(value));}}
		public bool Value8 {get{if(_Value8 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value8.GetValue().AsBoolean;}set{if(_Value8 != null) _Value8.SetValue(new global::Krug.Tools.AttributeValue(value));}}
		public bool Value9 {get{if(_Value9 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value9.GetValue().AsBoolean;}set{if(_Value9 != null) _Value9.SetValue(new global::Krug.Tools.AttributeValue(value));}}
		public bool Value10 {get{if(_Value10 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _Value10.GetValue().AsBoolean;}set{if(_Value10 != null) _Value10.SetValue(new global::Krug.Tools.AttributeValue(value));}}
		public bool IsInversion {get{if(_IsInversion == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _IsInversion.GetValue().AsBoolean;}set{if(_IsInversion != null) _IsInversion.SetValue(new global::Krug.Tools.AttributeValue(value));}}
		public bool IsInversion1 {get{if(_IsInversion1 == null) return new global::Krug.Tools.AttributeValue(global::Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean; else return _IsInversion1.GetValue().AsBoolean;}set{if(_IsInversion1 != null) _IsInversion1.SetValue(new global::Krug.Tools.AttributeValue(value));}}

		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.VolumeRectangle)module.Client;
			// The argument engine is cast to ArgumentEngineWithBoundValues for each of the
			// thirteen lookups. If it is another type, the first cast throws InvalidCastException
			// and no event is subscribed.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("6d938915-ef1f-4c29-a34c-3e15db24cb91"));
			_Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("7c4fad79-b50a-474e-952d-30c83651a5ec"));
			_Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("294c77c8-52d3-4ec3-8846-c63c2d2384c0"));
			_Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("1709b7a2-d183-4044-9dd5-4da552dfbd6e"));
			_Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("4459dbef-d5c0-42f4-8351-591796bfd4ce"));
			_Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("e7bd4a12-3778-4ae3-9be2-2c5befc63a59"));
			_Value6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("f6a5c17f-936f-48b2-8ff2-71365c0c4579"));
			_Value7 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("9c3991d4-1827-4adf-a6e7-1772ff6acc97"));
			_Value8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("77c0a419-fd09-4c9b-8536-2dcef86c92f4"));
			_Value9 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("b6ad2ff9-6307-493c-9edf-02340e150a74"));
			_Value10 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("99b93178-0956-456a-8083-8fd379c6aedd"));
			_IsInversion = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("9febddff-fc77-4663-85fb-6f1f9292f072"));
			_IsInversion1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("911f54cc-fdc2-43da-8808-6dffbceb9333"));
			// Proxies are created before any subscription, so each += below reads a non-null
			// proxy.
			_OnReaction52d71b39af1249f5b4525a04bb7beabd_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnReaction52d71b39af1249f5b4525a04bb7beabd));
			_OnOnTransformationIsInversion_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationIsInversion));
			_OnReactione9728bc2a1cf4bbd8ae38d8e819ac45e_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnReactione9728bc2a1cf4bbd8ae38d8e819ac45e));
			// Event sources are fetched from the client by name. If a name yields null, the
			// matching += below throws NullReferenceException and later subscriptions are skipped.
			_primitive = (Krug.GraphicEngine.Primitives.VolumeRectangle)Module.Client.GetEventSourceInstance("_primitive");
			Reaction52d71b39af1249f5b4525a04bb7beabd = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reaction52d71b39af1249f5b4525a04bb7beabd");
			Transformation_IsInversion = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_IsInversion");
			Reactione9728bc2a1cf4bbd8ae38d8e819ac45e = (Krug.GraphicEngine.Algorithms.Reactions.Reaction)Module.Client.GetEventSourceInstance("Reactione9728bc2a1cf4bbd8ae38d8e819ac45e");
			// Subscribing comes after all bound values are resolved, so a handler raised right
			// away already sees its fields assigned.
			Reaction52d71b39af1249f5b4525a04bb7beabd.ReactionStart += _OnReaction52d71b39af1249f5b4525a04bb7beabd_Proxy.OnEvent;
			Transformation_IsInversion.OnTransformation += _OnOnTransformationIsInversion_Proxy.OnEvent;
			Reactione9728bc2a1cf4bbd8ae38d8e819ac45e.ReactionStart += _OnReactione9728bc2a1cf4bbd8ae38d8e819ac45e_Proxy.OnEvent;
			// The start hook runs only after every handler is attached.
			_StartUserCode();
		}
		/// <summary>
		/// Precondition: _KrugScriptLoad has run since the last _Stop. Otherwise the event-source
		/// fields are null and the first -= throws NullReferenceException, so calling _Stop twice
		/// fails the same way.
		/// </summary>
		public void _Stop()
		{
			// The stop hook runs while handlers are still attached and every field is still set.
			_StopUserCode();
			// Handlers are detached before the proxy fields are cleared, because each -= reads its
			// proxy to build the delegate being removed. Clearing first would throw
			// NullReferenceException.
			Reaction52d71b39af1249f5b4525a04bb7beabd.ReactionStart -= _OnReaction52d71b39af1249f5b4525a04bb7beabd_Proxy.OnEvent;
			Transformation_IsInversion.OnTransformation -= _OnOnTransformationIsInversion_Proxy.OnEvent;
			Reactione9728bc2a1cf4bbd8ae38d8e819ac45e.ReactionStart -= _OnReactione9728bc2a1cf4bbd8ae38d8e819ac45e_Proxy.OnEvent;
			// This drops this object's references to the proxies and event sources. Handlers are
			// already detached, so no event can reach a cleared field.
			_OnReaction52d71b39af1249f5b4525a04bb7beabd_Proxy = null;
			_OnOnTransformationIsInversion_Proxy = null;
			_OnReactione9728bc2a1cf4bbd8ae38d8e819ac45e_Proxy = null;
			_primitive = null;
			Reaction52d71b39af1249f5b4525a04bb7beabd = null;
			Transformation_IsInversion = null;
			Reactione9728bc2a1cf4bbd8ae38d8e819ac45e = null;
		}
		/// <summary>
		/// Raised on ReactionStart of the first reaction, this writes false to Value and Value1
		/// through Value10, eleven bound values in all. Each AttributeValue is built as Boolean,
		/// set to false and read straight back, so every write is plain false. Unbound properties
		/// ignore their write.
		/// </summary>
		private void OnReaction52d71b39af1249f5b4525a04bb7beabd(object sender, System.EventArgs e)
		{
			try
			{
				global::Krug.Tools.AttributeValue av1 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
				av1.AsBoolean = false;
				Value = av1.AsBoolean;
				global::Krug.Tools.AttributeValue av4 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
				av4.AsBoolean = false;
				Value1 = av4.AsBoolean;
				global::Krug.Tools.AttributeValue av7 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
				av7.AsBoolean = false;
				Value2 = av7.AsBoolean;
				global::Krug.Tools.AttributeValue av10 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
				av10.AsBoolean = false;
				Value3 = av10.AsBoolean;
				global::Krug.Tools.AttributeValue av13 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
				av13.AsBoolean = false;
				Value4 = av13.AsBoolean;
				global::Krug.Tools.AttributeValue av16 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
				av16.AsBoolean = false;
				Value5 = av16.AsBoolean;
				global::Krug.Tools.AttributeValue av19 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
				av19.AsBoolean = false;
				Value6 = av19.AsBoolean;
				global::Krug.Tools.AttributeValue av22 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
				av22.AsBoolean = false;
				Value7 = av22.AsBoolean;
				global::Krug.Tools.AttributeValue av25 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
				av25.AsBoolean = false;
				Value8 = av25.AsBoolean;
				global::Krug.Tools.AttributeValue av28 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
				av28.AsBoolean = false;
				Value9 = av28.AsBoolean;
				global::Krug.Tools.AttributeValue av31 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
				av31.AsBoolean = false;
				// All eleven writes share one try block, so an exception from one setter skips the
				// rest. For example, a throw at Value3 leaves Value4 to Value10 unchanged.
				Value10 = av31.AsBoolean;
			}
			catch(Exception ex)
			{
				// The exception is logged at Warning level with event id 0 and is not rethrown, so
				// it never reaches the code that raised the event.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning,0, ex);
			}
		}
		/// <summary>
		/// Raised on OnTransformation of Transformation_IsInversion, this recomputes the client's
		/// IsInversion.
		/// </summary>
		private void OnOnTransformationIsInversion(object sender, System.EventArgs e)
		{
			try
			{
				// This builds the table handed to the transform. Input false maps to output 0 and
				// input true maps to output 1, added in that order.
				Krug.GraphicEngine.Algorithms.InOutValuePairCollection collection = new global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				Krug.GraphicEngine.Algorithms.InOutValuePair pair;
				global::Krug.Tools.AttributeValue pairav00 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Object);
				pairav00.AsObject = false;
				global::Krug.Tools.AttributeValue pairav01 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Int32);
				pairav01.AsInt32 = 0;
				pair = new Krug.GraphicEngine.Algorithms.InOutValuePair(pairav00, pairav01);
				collection.Add(pair);
				global::Krug.Tools.AttributeValue pairav10 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Object);
				pairav10.AsObject = true;
				global::Krug.Tools.AttributeValue pairav11 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Int32);
				pairav11.AsInt32 = 1;
				pair = new Krug.GraphicEngine.Algorithms.InOutValuePair(pairav10, pairav11);
				collection.Add(pair);
				// FunctionExpression receives the client's current IsInversion, the _Value field
				// itself rather than the Value property, the table, the client and a fixed GUID. A
				// null _Value is passed on unchanged, without the property's fallback.
				bool nvAlgorithmBasicTransformBool1 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBool.FunctionExpression(Client.IsInversion, _Value, collection, Client,new System.Guid("41f5f881-4c41-4dc2-84c3-8a98363b22e3"));
				// The result replaces the client's IsInversion each time the transformation is
				// raised. If FunctionExpression throws, the client keeps its old value and the
				// exception is logged.
				Client.IsInversion = nvAlgorithmBasicTransformBool1;
			}
			catch(Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning,0, ex);
			}
		}
		/// <summary>
		/// Raised on ReactionStart of the second reaction, this sets the bound IsInversion to true
		/// and then IsInversion1 to false. If the first write throws, the second is skipped. Either
		/// property drops its write when unbound.
		/// </summary>
		private void OnReactione9728bc2a1cf4bbd8ae38d8e819ac45e(object sender, System.EventArgs e)
		{
			try
			{
				global::Krug.Tools.AttributeValue av1 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
				av1.AsBoolean = true;
				IsInversion = av1.AsBoolean;
				global::Krug.Tools.AttributeValue av4 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
				av4.AsBoolean = false;
				IsInversion1 = av4.AsBoolean;
			}
			catch(Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning,0, ex);
			}
		}
		/// <summary>
		/// This is called at the end of _KrugScriptLoad, after every handler is attached. Any
		/// exception is logged in the same way as in the handlers.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning,0, ex);
			}
		}
		/// <summary>
		/// This is called first in _Stop, before handlers are detached and references cleared.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning,0, ex);
			}
		}
	}
}
