/*
 * Drives a Polygon's fill brush and visibility from two bound values. Loading resolves both bound
 * values by id, finds the client's two Transformation event sources, and hooks each
 * OnTransformation event, through its own EventProxy, to a handler. When an event is raised, the
 * fill handler passes the byte bound value and the pairs 0→0 through 3→3 to a discrete brush
 * algorithm. The visibility handler passes the bool bound value and the pairs true→0, false→1 to a
 * visibility algorithm. _Stop unhooks both events before any reference is dropped.
 */
using System;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.Tools.Placement;
using Krug.GraphicEngine.Graphics.Text;
using Krug.GraphicEngine.Graphics;
using Krug.GraphicEngine.Graphics.Factories;
using Krug.Tools.Scripting;
using Krug.Tools.Logging;
using System.Reflection;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.KrugLoader;
using Krug.Tools.Colors;
using Krug.GraphicEngine.Algorithms;

namespace Valrono
{
    public sealed class _KrugScriptLoader : System.MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
    {
		#region Private fields
		private Krug.GraphicEngine.Primitives.Polygon Client;
		private ScriptModule Module;
		/// <summary>
		/// The events are subscribed to each proxy's OnEvent rather than to the handler, so the
		/// same proxy instance must still be held when _Stop unsubscribes.
		/// </summary>
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationFillBrush_Proxy;
		private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
		private Krug.GraphicEngine.Primitives.Polygon _primitive;
		private Krug.GraphicEngine.Transformation Transformation_FillBrush;
		private Krug.GraphicEngine.Transformation Transformation_Visibility;
		/// <summary>
		/// These are resolved by id in _KrugScriptLoad. The properties below check them for null,
		/// while the handlers pass them to the algorithms as they are.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value;
		private Krug.Tools.Binding.BoundValue _Value1;
		#endregion
		
		#region Properties
		public byte Value 
		{
			get 
			{
				#region BoundValue Check
				// When no bound value is present, the getter returns the AsByte of a fresh
				// Byte-typed AttributeValue instead of throwing, and the setter silently does
				// nothing. Value1 follows the same rule with a Boolean type.
				if (null == _Value)
				  return new AttributeValue(AttributeValue.TypeCode.Byte).AsByte;
				#endregion
				return _Value.GetValue().AsByte; 
			}
			set 
			{
				#region BoundValue Check
				if (null != _Value) 
					_Value.SetValue(new AttributeValue(value));
				#endregion
			}
		}
		
		public bool Value1 
		{
			get 
			{
				#region BoundValue Check
				if (null == _Value1)
				  return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				#endregion
				return _Value1.GetValue().AsBoolean; 
			}
			set 
			{
				#region BoundValue Check
				if (null != _Value1) 
					_Value1.SetValue(new AttributeValue(value));
				#endregion
			}
		}
		
		#endregion
		
		#region Methods
        public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
        {
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.Polygon)module.Client;
			// The argument engine must be an ArgumentEngineWithBoundValues. Otherwise this cast
			// throws InvalidCastException before any event is hooked.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f21bc668-c424-4602-8efd-e2aead4841f3"));
			_Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5e0644ce-8604-46b9-a05f-a53967f622f4"));
			_OnOnTransformationFillBrush_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(this.OnOnTransformationFillBrush));
			_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(this.OnOnTransformationVisibility));
			// These lookups read through Module, so it must be set first. If a lookup yields null,
			// the subscription lines below throw NullReferenceException.
			_primitive = (Krug.GraphicEngine.Primitives.Polygon)Module.Client.GetEventSourceInstance("_primitive");
			Transformation_FillBrush = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_FillBrush");
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_Visibility");
			// The proxies already exist here. Subscribing before _StartUserCode means the start
			// hook already runs with both handlers connected.
			Transformation_FillBrush.OnTransformation += new EventHandler(this._OnOnTransformationFillBrush_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation += new EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
			_StartUserCode();
        }
		
		public void _Stop() 
		{
			_StopUserCode();
			// Removal works because a new EventHandler over the same proxy and method is equal to
			// the one added at load. It must come before the proxies are nulled, since reading
			// OnEvent from a null proxy throws NullReferenceException.
			Transformation_FillBrush.OnTransformation -= new EventHandler(this._OnOnTransformationFillBrush_Proxy.OnEvent);
			Transformation_Visibility.OnTransformation -= new EventHandler(this._OnOnTransformationVisibility_Proxy.OnEvent);
			_OnOnTransformationFillBrush_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			_primitive = null;
			Transformation_FillBrush = null;
			Transformation_Visibility = null;
		}
		
		/// <summary>
		/// Builds four pairs, inputs 0, 1, 2 and 3 boxed as Object with Int32 outputs 0, 1, 2 and
		/// 3. Each pair is built in its own brace block so the local names can be reused.
		/// </summary>
		private void OnOnTransformationFillBrush(object sender, EventArgs e) 
		{
			try
			{
				InOutValuePairCollection pairCollection = new InOutValuePairCollection();
				{
					AttributeValue paramInputIAttributeValue = new AttributeValue(AttributeValue.TypeCode.Object); 
					paramInputIAttributeValue.AsObject = 0;
					AttributeValue paramOutputIAttributeValue = new AttributeValue(AttributeValue.TypeCode.Int32);
					paramOutputIAttributeValue.AsInt32 = 0;
					pairCollection.Add(new InOutValuePair(paramInputIAttributeValue, paramOutputIAttributeValue));
				}
				{
					AttributeValue paramInputIAttributeValue = new AttributeValue(AttributeValue.TypeCode.Object); 
					paramInputIAttributeValue.AsObject = 1;
					AttributeValue paramOutputIAttributeValue = new AttributeValue(AttributeValue.TypeCode.Int32);
					paramOutputIAttributeValue.AsInt32 = 1;
					pairCollection.Add(new InOutValuePair(paramInputIAttributeValue, paramOutputIAttributeValue));
				}
				{
					AttributeValue paramInputIAttributeValue = new AttributeValue(AttributeValue.TypeCode.Object); 
					paramInputIAttributeValue.AsObject = 2;
					AttributeValue paramOutputIAttributeValue = new AttributeValue(AttributeValue.TypeCode.Int32);
					paramOutputIAttributeValue.AsInt32 = 2;
					pairCollection.Add(new InOutValuePair(paramInputIAttributeValue, paramOutputIAttributeValue));
				}
				{
					AttributeValue paramInputIAttributeValue = new AttributeValue(AttributeValue.TypeCode.Object); 
					paramInputIAttributeValue.AsObject = 3;
					AttributeValue paramOutputIAttributeValue = new AttributeValue(AttributeValue.TypeCode.Int32);
					paramOutputIAttributeValue.AsInt32 = 3;
					pairCollection.Add(new InOutValuePair(paramInputIAttributeValue, paramOutputIAttributeValue));
				}
				
					// The current FillBrush is read as an argument before it is overwritten, so
					// the algorithm works from the brush as it was when the event arrived.
					Krug.Tools.Colors.BrushX attrValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformBrushX.FunctionExpressionDiscret(Client.FillBrush, _Value, pairCollection, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("8cf5fa49-7b7b-470f-a0f4-9ffd187cddf7"));	Client.FillBrush = attrValue; 
				
			}
			catch(Exception ex)
			{
				// Exceptions are traced as warnings with id 0 and swallowed. They never reach the
				// code that raised the event, and the fill keeps its previous brush.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		private void OnOnTransformationVisibility(object sender, EventArgs e) 
		{
			try
			{
				// Two pairs map input true to output 0 and input false to output 1.
				InOutValuePairCollection pairCollection = new InOutValuePairCollection();
				{
					AttributeValue paramInputIAttributeValue = new AttributeValue(AttributeValue.TypeCode.Object); 
					paramInputIAttributeValue.AsObject = true;
					AttributeValue paramOutputIAttributeValue = new AttributeValue(AttributeValue.TypeCode.Int32);
					paramOutputIAttributeValue.AsInt32 = 0;
					pairCollection.Add(new InOutValuePair(paramInputIAttributeValue, paramOutputIAttributeValue));
				}
				{
					AttributeValue paramInputIAttributeValue = new AttributeValue(AttributeValue.TypeCode.Object); 
					paramInputIAttributeValue.AsObject = false;
					AttributeValue paramOutputIAttributeValue = new AttributeValue(AttributeValue.TypeCode.Int32);
					paramOutputIAttributeValue.AsInt32 = 1;
					pairCollection.Add(new InOutValuePair(paramInputIAttributeValue, paramOutputIAttributeValue));
				}
				
					// The result of FunctionExpression, computed from the current Visibility and
					// the bound value behind Value1, replaces Client.Visibility.
					Krug.GraphicEngine.VisibilityX attrValue = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value1, pairCollection, (Krug.Tools.Scripting.IScriptModuleClient)Client, new Guid("6a050558-6044-42e5-91c4-dd9ea6208dc1"));	Client.Visibility = attrValue; 
				
			}
			catch(Exception ex)
			{
				// A failure is logged and swallowed, leaving Visibility as it was.
				Krug.Tools.Logging.Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}
		
        private void _StartUserCode()
        {
			#region try catch
			try
			{
			}
			catch (Exception e)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e); 
			}
			#endregion
        }

		private void _StopUserCode()
		{
			#region try catch
			try
			{
			}
			catch (Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex); 
			}
			#endregion
		}
		#endregion
		
    }
}
