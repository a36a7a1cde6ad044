/*
 * Drives a VolumeRectangle's IsInversion from a bound boolean argument. Load resolves the binding
 * by a fixed Guid and attaches two handlers through stored proxies. A reaction start writes false
 * into the bound value. Each OnTransformation event passes the current IsInversion, the bound
 * value and a two-row table to AlgorithmBasicTransformBool and stores the result. _Stop detaches
 * both handlers and clears the references, so it requires a completed load.
 */
namespace Krug94d107298ac8443f93bdd3b4ed263f4e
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
		private EventProxy _OnReactionafcc411988d240c5982dfeb2c631981d_Proxy;
		private EventProxy _OnOnTransformationIsInversion_Proxy;
		private Type1 _primitive;
		private Type2 Reactionafcc411988d240c5982dfeb2c631981d;
		private Type4 Transformation_IsInversion;
		/// <summary>
		/// Binding for the script argument; when it is null, Value reads a default and discards
		/// writes.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value;

		#region Производные свойства
		/// <summary>
		/// Bool view of the binding: get reads the current AttributeValue as Boolean, set wraps the
		/// bool in a new AttributeValue and writes it back.
		/// </summary>
		public bool Value
		{
			// Without a binding the getter returns AsBoolean of a new Boolean AttributeValue
			// instead of throwing.
			get
			{	if(_Value == null)
					return new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
				return _Value.GetValue().AsBoolean;
			}
			// Without a binding the assignment has no effect.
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
			// An argument engine of another type makes this cast throw, aborting load before
			// either subscription; the Guid chooses the bound argument used by both handlers.
			_Value = (Krug.Tools.Binding.BoundValue)((ArgumentEngineType)Module.ArgumentEngine).GetBoundValue(new Guid("eb91276b-d282-4580-81c5-533f9c2488cb"));
			// Proxies are stored so _Stop can detach the same delegates it attached.
			_OnReactionafcc411988d240c5982dfeb2c631981d_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(this.OnReactionafcc411988d240c5982dfeb2c631981d);
			_OnOnTransformationIsInversion_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(this.OnOnTransformationIsInversion);
			_primitive = (Type1) Module.Client.GetEventSourceInstance("_primitive");
			Reactionafcc411988d240c5982dfeb2c631981d = (Type2) Module.Client.GetEventSourceInstance("Reactionafcc411988d240c5982dfeb2c631981d");
			Transformation_IsInversion = (Type4) Module.Client.GetEventSourceInstance("Transformation_IsInversion");
			// Subscriptions follow all field assignments, so no handler sees an unset reference.
			Reactionafcc411988d240c5982dfeb2c631981d.ReactionStart += _OnReactionafcc411988d240c5982dfeb2c631981d_Proxy.OnEvent;
			Transformation_IsInversion.OnTransformation += _OnOnTransformationIsInversion_Proxy.OnEvent;
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			// Detaching reads the stored proxies, so they are cleared only after both removals.
			Reactionafcc411988d240c5982dfeb2c631981d.ReactionStart -= _OnReactionafcc411988d240c5982dfeb2c631981d_Proxy.OnEvent;
			Transformation_IsInversion.OnTransformation -= _OnOnTransformationIsInversion_Proxy.OnEvent;
			_OnReactionafcc411988d240c5982dfeb2c631981d_Proxy = null;
			_OnOnTransformationIsInversion_Proxy = null;
			_primitive = null;
			Reactionafcc411988d240c5982dfeb2c631981d = null;
			Transformation_IsInversion = null;
		}

		/// <summary>
		/// On reaction start, writes false into the bound value through the Value setter; nothing
		/// is written when no binding exists.
		/// </summary>
		private void OnReactionafcc411988d240c5982dfeb2c631981d(Object sender, EventArgs e)
		{
			try
			{
			AttributeValue value1 = new Krug.Tools.AttributeValue(AttributeValue.TypeCode.Boolean);
			value1.AsBoolean = false;
			Value = value1.AsBoolean;
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Recomputes IsInversion on each transformation event; an exception is logged as a warning
		/// and leaves IsInversion untouched, because the assignment follows the call.
		/// </summary>
		private void OnOnTransformationIsInversion(Object sender, EventArgs e)
		{
			try
			{
			// Table of two pairs added in order: object false paired with Int32 0, then object
			// true paired with Int32 1.
			Krug.GraphicEngine.Algorithms.InOutValuePairCollection collection1 = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();									
			Krug.Tools.AttributeValue AttributeValue1 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
			AttributeValue1.AsObject = false;
			Krug.Tools.AttributeValue AttributeValue2 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
			AttributeValue2.AsInt32 = 0;
			collection1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(AttributeValue1, AttributeValue2));														
			Krug.Tools.AttributeValue AttributeValue3 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
			AttributeValue3.AsObject = true;
			Krug.Tools.AttributeValue AttributeValue4 = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
			AttributeValue4.AsInt32 = 1;
			collection1.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(AttributeValue3, AttributeValue4));														
			// Passes the current IsInversion, the bound value that the reaction handler sets to
			// false, the table, the client as script module client and a fixed Guid; the returned
			// bool becomes the new IsInversion.
			bool result1 = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBool.FunctionExpression(Client.IsInversion, _Value, collection1, ((IScriptModuleClient)Client), new Guid("ac7e17f8-a6ac-4ee5-a908-b75807e1721f"));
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
		/// Start hook, run last in load once both handlers are attached; exceptions are logged and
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
		/// Stop hook, run first in _Stop before either handler is detached.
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
