/*
 * Controls a Rectangle primitive's line color and visibility through a boolean bound value.
 * _KrugScriptLoad resolves Value, LineColor and Visible by GUID, fetches two Transformation event
 * sources by name, and subscribes a proxied handler to each. On Transformation_LineColor, the line
 * color becomes red if Value is true and blue otherwise. On Transformation_Visibility, the
 * rectangle's Visibility is recomputed from the Value binding. _Stop unsubscribes both handlers
 * and must only be called after a load.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Enums;
using Krug.Tools.Errors;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Parameters;
using Krug.Tools.Scripting.Parameters.Interfaces;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Primitives.Arguments;
using Krug.GraphicEngine.Primitives.Enums;
using Krug.GraphicEngine.Events;

namespace Kruga7f8fa42de1040529c1c479a285cd62d
{
	#region Script Class
	/// <summary>
	/// Derives from MarshalByRefObject, so callers in another application domain work with this
	/// instance through a proxy.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject
	{
		/// <summary>
		/// Declared first here, but it behaves like the other properties. When unbound, it returns
		/// a fresh Boolean AttributeValue's value and drops writes.
		/// </summary>
		public bool Value
		{
			get
			{
				if (_Value == null)
					return new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
			set
			{
				if (_Value != null)
					_Value.SetValue( new AttributeValue(value) );
			}
		}

		/// <summary>
		/// When _LineColor is null, reads give a new Class-typed AttributeValue's object and writes
		/// are discarded.
		/// </summary>
		public object LineColor
		{
			get
			{
				if (_LineColor == null)
					return new AttributeValue( AttributeValue.TypeCode.Class ).AsObject;
				return _LineColor.GetValue().AsObject;
			}
			set
			{
				if (_LineColor != null)
					_LineColor.SetValue( new AttributeValue(value) );
			}
		}

		public int Visible
		{
			get
			{
				if (_Visible == null)
					return new AttributeValue( AttributeValue.TypeCode.Int32 ).AsInt32;
				return _Visible.GetValue().AsInt32;
			}
			set
			{
				if (_Visible != null)
					_Visible.SetValue( new AttributeValue(value) );
			}
		}

		/// <summary>
		/// The module's client cast to Rectangle; its Visibility is overwritten by the visibility
		/// handler.
		/// </summary>
		private Krug.GraphicEngine.Primitives.Rectangle Client;
		private Krug.Tools.Scripting.ScriptModule Module;

		/// <summary>
		/// Stored so that _Stop can remove exactly the delegates added during loading.
		/// </summary>
		private EventProxy _OnOnTransformationLineColor_Proxy;
		private EventProxy _OnOnTransformationVisibility_Proxy;

		#region Definitions

		private Krug.GraphicEngine.Primitives.Rectangle _primitive;
		private Krug.GraphicEngine.Transformation Transformation_LineColor;
		private Krug.GraphicEngine.Transformation Transformation_Visibility;
		private global::Krug.Tools.Binding.BoundValue _Value;
		private global::Krug.Tools.Binding.BoundValue _LineColor;
		private global::Krug.Tools.Binding.BoundValue _Visible;

		#endregion

		/// <summary>
		/// Fields used by the handlers are assigned before subscription, so an immediate event
		/// finds them ready.
		/// </summary>
		public void _KrugScriptLoad( Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client;

			// The cast throws InvalidCastException for an argument engine of another type. A null
			// bound value makes its property fall back to defaults.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("ee13d986-5cd9-4e79-b45d-6633fc5b7b79"));
			_LineColor = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("dbc83d89-ee63-4a14-82c1-560d362c2407"));
			_Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("afcb892e-e134-4066-a674-b0b6913e119e"));

			_OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);
			_OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);


			#region Object Invocation


			#region Registration
			// If a lookup returns a non-null object of the wrong type, the cast throws and loading
			// stops before subscribing.
			_primitive = (Krug.GraphicEngine.Primitives.Rectangle)Module.Client.GetEventSourceInstance( "_primitive" );
			Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance( "Transformation_LineColor" );
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance( "Transformation_Visibility" );
			#endregion

			#region Registration
			Transformation_LineColor.OnTransformation += new System.EventHandler( _OnOnTransformationLineColor_Proxy.OnEvent );
			Transformation_Visibility.OnTransformation += new System.EventHandler( _OnOnTransformationVisibility_Proxy.OnEvent );
			#endregion

			#endregion


			_StartUserCode();
		}

		/// <summary>
		/// Requires a prior load; otherwise the null Transformation fields make unsubscription
		/// throw. Bound values stay set.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();

			#region Unregistration
			// Delegate equality on target and method lets a newly built EventHandler over the same
			// proxy remove the subscribed one.
			Transformation_LineColor.OnTransformation -= new System.EventHandler( _OnOnTransformationLineColor_Proxy.OnEvent );
			Transformation_Visibility.OnTransformation -= new System.EventHandler( _OnOnTransformationVisibility_Proxy.OnEvent );
			#endregion

			_OnOnTransformationLineColor_Proxy = null;
			_OnOnTransformationVisibility_Proxy = null;
			

			#region Definitions
			_primitive = null;
			Transformation_LineColor = null;
			Transformation_Visibility = null;
			#endregion
		}

		/// <summary>
		/// If Value is true, Color.Red is boxed into the bound line color; if false, Color.Blue.
		/// </summary>
		private void OnOnTransformationLineColor(object sender, System.EventArgs e)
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
				// Traced as a warning and swallowed, so the raising Transformation is unaffected.
				Log.System.TraceData( TraceEventType.Warning, 0, ex );
			}
		}

		private void OnOnTransformationVisibility(object sender, System.EventArgs e)
		{
			try
			{
				// Pairs fed to the algorithm: output false with input 0, and output true with
				// input 1.
				global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection _collectionbundle_visible = new global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				AttributeValue _avOut_visible_1 = new AttributeValue( AttributeValue.TypeCode.Class );
				_avOut_visible_1.AsObject = false;
				AttributeValue _avIn_visible_1 = new AttributeValue( AttributeValue.TypeCode.Int32 );
				_avIn_visible_1.AsInt32 = 0;
				_collectionbundle_visible.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair( _avOut_visible_1, _avIn_visible_1 ));
				AttributeValue _avOut_visible_2 = new AttributeValue( AttributeValue.TypeCode.Class );
				_avOut_visible_2.AsObject = true;
				AttributeValue _avIn_visible_2 = new AttributeValue( AttributeValue.TypeCode.Int32 );
				_avIn_visible_2.AsInt32 = 1;
				_collectionbundle_visible.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair( _avOut_visible_2, _avIn_visible_2 ));
				// Gets the current Visibility, the _Value binding, the pairs, the client and a
				// fixed GUID. The result replaces Client.Visibility only when no exception occurs.
				global::Krug.GraphicEngine.VisibilityX _transformed_visible = global::Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, _collectionbundle_visible, Module.Client, new Guid("b200c847-bc83-487c-93ac-3dcb71b7caf9"));
				Client.Visibility = _transformed_visible;
			}
			catch (Exception ex)
			{
				Log.System.TraceData( TraceEventType.Warning, 0, ex );
			}
		}

		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception ex)
			{
				Log.System.TraceData( TraceEventType.Warning, 0, ex );
			}
		}

		/// <summary>
		/// Stop hook run before the handlers are detached. Its try block is empty.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception ex)
			{
				Log.System.TraceData( TraceEventType.Warning, 0, ex );
			}
		}
	}
	#endregion
}
