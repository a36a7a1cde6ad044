/*
 * Drives a VolumeRectangle's IsInversion from a bound boolean argument. Loading resolves the bound
 * value by a fixed Guid, then subscribes two handlers through proxies. A reaction start writes
 * true into the bound value. Each OnTransformation event recomputes IsInversion by passing the
 * current flag, the bound value and a two-row lookup table to AlgorithmBasicTransformBool. _Stop
 * detaches both handlers and clears the references, so it needs a completed load.
 */
namespace Krug4277e44bd1be4fbba6f13b7f739ec57d
{
	using System;
	using System.Diagnostics;
	using Krug.Tools.Logging;
	using Krug.Tools;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.EventsBasedScripting;
    using ArgumentEngineType = Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues;
	using Primitive = Krug.GraphicEngine.Primitives.VolumeRectangle;
    using Type1 = Krug.GraphicEngine.Primitives.VolumeRectangle;
    using Type2 = Krug.GraphicEngine.Algorithms.Reactions.Reaction;
    using Type4 = Krug.GraphicEngine.Transformation;

	
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		private Type1 Client;
		private ScriptModule Module;
		private EventProxy _OnReaction4d3493f4b2014763978a8d8b4ac43e96_Proxy;
		private EventProxy _OnOnTransformationIsInversion_Proxy;
		private Type1 _primitive;
		private Type2 Reaction4d3493f4b2014763978a8d8b4ac43e96;
		private Type4 Transformation_IsInversion;
		/// <summary>
		/// Binding for the script argument; Value checks it for null, reading a default and
		/// ignoring writes when it is missing.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value;

		#region Производные свойства
		/// <summary>
		/// Bool view of the binding: get reads the current AttributeValue as Boolean, and set wraps
		/// the bool in a new AttributeValue and writes it back.
		/// </summary>
		public bool Value
		{
			// With no binding the getter returns AsBoolean of a freshly built Boolean
			// AttributeValue instead of throwing.
			get
			{	if(_Value == null)
					return new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
				return _Value.GetValue().AsBoolean;
			}
			// With no binding the write is dropped silently.
			set
			{	if(_Value != null)
				_Value.SetValue(new Krug.Tools.AttributeValue(value));				
			}
		}

		#endregion

		#region Инициализация скрипта
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (Type1) module.Client;
			// The argument engine must be an ArgumentEngineWithBoundValues, or the cast throws and
			// load aborts before any subscription; the Guid selects which bound argument this
			// script reads and writes.
			_Value = (Krug.Tools.Binding.BoundValue)((ArgumentEngineType)Module.ArgumentEngine).GetBoundValue(new Guid("afdacccc-985c-44b9-a3ab-99077322e4f9"));
			// Each handler gets its own proxy, kept in a field, so _Stop can remove exactly the
			// delegate that was added.
			_OnReaction4d3493f4b2014763978a8d8b4ac43e96_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(this.OnReaction4d3493f4b2014763978a8d8b4ac43e96);
			_OnOnTransformationIsInversion_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(this.OnOnTransformationIsInversion);
			_primitive = (Type1) Module.Client.GetEventSourceInstance("_primitive");
			Reaction4d3493f4b2014763978a8d8b4ac43e96 = (Type2) Module.Client.GetEventSourceInstance("Reaction4d3493f4b2014763978a8d8b4ac43e96");
			Transformation_IsInversion = (Type4) Module.Client.GetEventSourceInstance("Transformation_IsInversion");
			// Both subscriptions come after every field is assigned, so neither handler can run
			// against an unset reference.
			Reaction4d3493f4b2014763978a8d8b4ac43e96.ReactionStart += _OnReaction4d3493f4b2014763978a8d8b4ac43e96_Proxy.OnEvent;
			Transformation_IsInversion.OnTransformation += _OnOnTransformationIsInversion_Proxy.OnEvent;
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// Removal goes through the stored proxies, which is why they are nulled only
			// afterwards.
			Reaction4d3493f4b2014763978a8d8b4ac43e96.ReactionStart -= _OnReaction4d3493f4b2014763978a8d8b4ac43e96_Proxy.OnEvent;
			Transformation_IsInversion.OnTransformation -= _OnOnTransformationIsInversion_Proxy.OnEvent;
			_OnReaction4d3493f4b2014763978a8d8b4ac43e96_Proxy = null;
			_OnOnTransformationIsInversion_Proxy = null;
			_primitive = null;
			Reaction4d3493f4b2014763978a8d8b4ac43e96 = null;
			Transformation_IsInversion = null;
		}

		/// <summary>
		/// On reaction start, sets the bound value to true through the Value setter; the Boolean
		/// AttributeValue just carries true, and with no binding nothing is written.
		/// </summary>
		private void OnReaction4d3493f4b2014763978a8d8b4ac43e96(Object sender, EventArgs e)
		{
			try
			{
			AttributeValue value1 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
			value1.AsBoolean = true;
			Value = value1.AsBoolean;
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Recomputes IsInversion on each transformation event; if the call throws, the warning is
		/// logged and IsInversion keeps its old value, since the assignment comes after the call.
		/// </summary>
		private void OnOnTransformationIsInversion(Object sender, EventArgs e)
		{
			try
			{
			// Lookup table of two pairs added in order: object true paired with Int32 0, then
			// object false paired with Int32 1.
			Krug.GraphicEngine.Algorithms.InOutValuePairCollection collection1 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();									
			Krug.Tools.AttributeValue AttributeValue1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
			AttributeValue1.AsObject = true;
			Krug.Tools.AttributeValue AttributeValue2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
			AttributeValue2.AsInt32 = 0;
			collection1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(AttributeValue1, AttributeValue2));														
			Krug.Tools.AttributeValue AttributeValue3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
			AttributeValue3.AsObject = false;
			Krug.Tools.AttributeValue AttributeValue4 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
			AttributeValue4.AsInt32 = 1;
			collection1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(AttributeValue3, AttributeValue4));														
			// Inputs are the current IsInversion, the bound value that the reaction handler sets
			// to true, the table, the client as script module client and a fixed Guid; the bool
			// result becomes the new IsInversion.
			bool result1 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBool.FunctionExpression(Client.IsInversion, _Value, collection1, ((IScriptModuleClient)Client), new Guid("2fb2fe26-c6d1-4d91-88ec-9f1c5fd49d92"));
			Client.IsInversion = result1;
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		#endregion


		#region Скриптованные методы на старт и стоп

		/// <summary>
		/// Start hook, called last in load after both subscriptions; exceptions are logged and
		/// swallowed.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}

		/// <summary>
		/// Stop hook, called first in _Stop while both handlers are still attached.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch(Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}


		#endregion
	}
}
