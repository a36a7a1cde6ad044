/*
 * Keeps a Group's Visibility in step with a bound boolean argument, recomputing it whenever the
 * "Transformation_Visibility" transformation raises OnTransformation. _KrugScriptLoad stores the
 * module and client, fetches the bound value by Guid, looks up the named event sources, subscribes
 * through an EventProxy and then runs the start hook. _Stop reverses these steps: it runs the stop
 * hook, unsubscribes, then clears the references. Calling _Stop before loading throws on the null
 * transformation field.
 */
#region Using directives

using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

using Krug.Tools;
using Krug.Tools.Presenters;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.Methods;
using Krug.Tools.Scripting.Expressions;
using Krug.Tools.Scripting.Expressions.BinaryOperations;
using Krug.Tools.Scripting.Expressions.UnaryOperations;
using Krug.Tools.Scripting.Expressions.Constants;

using Krug.GraphicEngine;
using Krug.GraphicEngine.Core;
using Krug.GraphicEngine.Instrumental;
using Krug.GraphicEngine.Algorithms;
using Krug.GraphicEngine.Compilers;
using Krug.GraphicEngine.Parsers;
using Krug.GraphicEngine.Primitives.TColored;
using Krug.GraphicEngine.Primitives.TColoredMulti;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Presenters;

#endregion

namespace Dortetor
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IStandartScript
	{
		#region Variables

						
		/// <summary>
		/// Object with which the script works (self).
		/// </summary>
		private Group Client = null;
			
		/// <summary>
		/// Module, which was executed by this script.
		/// </summary>
		private ScriptModule Module = null;
		
		/// <summary>
		/// Event proxy for event '_OnOnTransformationVisibility_'
		/// </summary>
		private EventProxy _OnOnTransformationVisibility_Proxy = null;
		
		/// <summary>
		/// Primitive '_primitive'.
		/// </summary>
		private Krug.GraphicEngine.Group _primitive = null;
		
		/// <summary>
		/// Transformation 'Transformation_Visibility'.
		/// </summary>
		private Krug.GraphicEngine.Transformation Transformation_Visibility = null;
		
		/// <summary>
		/// Argument 'Value'.
		/// </summary>
		private BoundValue _Value;		
		
		/// <summary>
		/// Gets or sets the value 'Value'
		/// </summary>
		public Boolean Value
		{
			get
			{
				// Without a bound argument the getter returns the AsBoolean of a fresh Boolean
				// AttributeValue instead of throwing.
				if (_Value == null) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				// Writes are silently dropped when nothing is bound.
				if (_Value == null) return;
				_Value.SetValue(new AttributeValue(value));
			}
		}

		#endregion

		#region Loading and Unloading script

		// This function calls automatically
		public void _KrugScriptLoad(ScriptModule module)
		{
			// Initializing variables we need
			Module = module;
			// Throws InvalidCastException if the module's client is not a Group, before any
			// subscription exists.
			Client = (Group)module.Client;
			
			// Requires the argument engine to be an ArgumentEngineWithBoundValues; the Guid picks
			// the argument that backs both Value and the handler's calculation.
			_Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d59cbaff-b5b0-4971-a582-69ebe960c8db"));
			_OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);
			_primitive = ((Krug.GraphicEngine.Group)module.Client.GetEventSourceInstance("_primitive"));
			Transformation_Visibility = ((Krug.GraphicEngine.Transformation)module.Client.GetEventSourceInstance("Transformation_Visibility"));
			
			// If the named lookup above yielded null, this throws NullReferenceException; the
			// delegate wraps the proxy rather than the handler directly.
			Transformation_Visibility.OnTransformation +=
				new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);

			// Call user initialization
			_StartUserCode();
		}
		
		// This function calls automatically
		public void _Stop()
		{
			// Call user finalization
			_StopUserCode();

			// A new delegate over the same proxy instance and method compares equal to the
			// subscribed one, so removal only works while the proxy field still holds that
			// instance, which is why it is cleared afterwards.
			Transformation_Visibility.OnTransformation -=
				new EventHandler(_OnOnTransformationVisibility_Proxy.OnEvent);
			
			// Finalizing variables, so that GC can collect instance garbage
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_Visibility = null;
		}

		#endregion

		#region User Code

		/// <summary>
		/// Rebuilds a two-row table on each event, then assigns the function's result back to
		/// Visibility; the function gets the current Visibility, the bound value, the table, the
		/// client and a fixed Guid.
		/// </summary>
		private void OnOnTransformationVisibility(Object sender, EventArgs e)
		{
			try
			{
															// Row order is object true paired with Int32 0, then
															// object false paired with Int32 1.
															InOutValuePairCollection inOutValuePairCollection = new InOutValuePairCollection();
									{
										AttributeValue av1 = new AttributeValue(AttributeValue.TypeCode.Object);
										av1.AsObject = true;
										AttributeValue av2 = new AttributeValue(AttributeValue.TypeCode.Int32);
										av2.AsInt32 = 0;
										inOutValuePairCollection.Add(new InOutValuePair(av1, av2));
									}
									{
										AttributeValue av1 = new AttributeValue(AttributeValue.TypeCode.Object);
										av1.AsObject = false;
										AttributeValue av2 = new AttributeValue(AttributeValue.TypeCode.Int32);
										av2.AsInt32 = 1;
										inOutValuePairCollection.Add(new InOutValuePair(av1, av2));
									}
					((Krug.GraphicEngine.Primitive)Client).Visibility = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression( ((Krug.GraphicEngine.Primitive)Client).Visibility, _Value, inOutValuePairCollection, Client, new Guid("b4ca561b-70c4-430d-837f-ba2ad0c5f6c1"));
							}
			catch (Exception ex)
			{
				// Any exception is logged as a warning with id 0 and swallowed, so Visibility
				// keeps its old value and nothing propagates out of the handler.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Runs after the subscription is in place; exceptions are logged rather than failing the
		/// load.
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
		/// Runs before unsubscribing, while every field is still set; an exception here is logged,
		/// so the unsubscribe still happens.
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

		#endregion
	}
}
