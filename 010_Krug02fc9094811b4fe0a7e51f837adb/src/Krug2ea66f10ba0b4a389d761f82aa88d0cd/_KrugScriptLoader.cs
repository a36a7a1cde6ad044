/*
 * Ties a StrightLine primitive's line color and visibility to one boolean bound value. Loading
 * stores the module, casts its client to StrightLine and resolves the LineColor, Visible and Value
 * bound values from the argument engine by GUID. It then fetches the Transformation_LineColor and
 * Transformation_Visibility event sources by name and attaches a proxied handler to each
 * OnTransformation event. Each handler reads Value: one writes red or blue into LineColor, the
 * other recomputes the line's Visibility. _Stop reverses the subscriptions.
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

namespace Krug2ea66f10ba0b4a389d761f82aa88d0cd
{
	#region Script Class
	/// <summary>
	/// Derives from MarshalByRefObject, so a caller in another application domain reaches this
	/// instance through a proxy rather than a copy.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject
	{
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

		/// <summary>
		/// The same pattern as LineColor, typed Int32: it reads a fresh Int32 AttributeValue when
		/// unbound, and writes are ignored while _Visible is null.
		/// </summary>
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
		/// The module's client cast to StrightLine; the visibility handler reads and then
		/// overwrites its Visibility.
		/// </summary>
		private Krug.GraphicEngine.Primitives.StrightLine Client;
		private Krug.Tools.Scripting.ScriptModule Module;

		private EventProxy _OnOnTransformationLineColor_Proxy;
		private EventProxy _OnOnTransformationVisibility_Proxy;

		#region Definitions

		private Krug.GraphicEngine.Primitives.StrightLine _primitive;
		private Krug.GraphicEngine.Transformation Transformation_LineColor;
		private Krug.GraphicEngine.Transformation Transformation_Visibility;
		private global::Krug.Tools.Binding.BoundValue _LineColor;
		private global::Krug.Tools.Binding.BoundValue _Visible;
		private global::Krug.Tools.Binding.BoundValue _Value;

		#endregion

		/// <summary>
		/// The casts here throw if the client is not a StrightLine or the argument engine lacks
		/// bound-value support, which aborts loading before any handler is attached.
		/// </summary>
		public void _KrugScriptLoad( Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client;

			_LineColor = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("fa45d250-e1d8-428f-8210-cbdaacdb16b8"));
			_Visible = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("bbfccbe0-0e00-4897-b53d-2f1ae4929bfe"));
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("c61cb7aa-a3cf-431c-ab13-e8ed6292b179"));

			_OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);
			_OnOnTransformationVisibility_Proxy = new EventProxy(OnOnTransformationVisibility);


			#region Object Invocation


			#region Registration
			// A non-null source of the wrong type makes its cast throw; a missing Transformation
			// leaves the field null, and the subscription below throws.
			_primitive = (Krug.GraphicEngine.Primitives.StrightLine)Module.Client.GetEventSourceInstance( "_primitive" );
			Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance( "Transformation_LineColor" );
			Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance( "Transformation_Visibility" );
			#endregion

			#region Registration
			// Subscription happens after the bound values exist, so the first event already sees
			// resolved values.
			Transformation_LineColor.OnTransformation += new System.EventHandler( _OnOnTransformationLineColor_Proxy.OnEvent );
			Transformation_Visibility.OnTransformation += new System.EventHandler( _OnOnTransformationVisibility_Proxy.OnEvent );
			#endregion

			#endregion


			_StartUserCode();
		}

		/// <summary>
		/// Call only once after a successful load: a second call finds the Transformation fields
		/// null and throws.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();

			#region Unregistration
			// Unsubscribing with a new delegate works because it wraps the same proxy instance and
			// method as the one subscribed.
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
		/// Value decides the color: true gives Color.Red and false gives Color.Blue, stored through
		/// the LineColor setter into the bound value.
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
				// Any exception is traced as a warning and not rethrown, so the raising
				// Transformation carries on.
				Log.System.TraceData( TraceEventType.Warning, 0, ex );
			}
		}

		private void OnOnTransformationVisibility(object sender, System.EventArgs e)
		{
			try
			{
				// Two in/out pairs are rebuilt on every event: false is matched with 0 and true
				// with 1.
				global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection _collectionbundle_Visibility = new global::Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
				AttributeValue _avOut_Visibility_1 = new AttributeValue( AttributeValue.TypeCode.Class );
				_avOut_Visibility_1.AsObject = false;
				AttributeValue _avIn_Visibility_1 = new AttributeValue( AttributeValue.TypeCode.Int32 );
				_avIn_Visibility_1.AsInt32 = 0;
				_collectionbundle_Visibility.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair( _avOut_Visibility_1, _avIn_Visibility_1 ));
				AttributeValue _avOut_Visibility_2 = new AttributeValue( AttributeValue.TypeCode.Class );
				_avOut_Visibility_2.AsObject = true;
				AttributeValue _avIn_Visibility_2 = new AttributeValue( AttributeValue.TypeCode.Int32 );
				_avIn_Visibility_2.AsInt32 = 1;
				_collectionbundle_Visibility.Add(new global::Krug.GraphicEngine.Algorithms.InOutValuePair( _avOut_Visibility_2, _avIn_Visibility_2 ));
				// The algorithm gets the line's current Visibility, the _Value bound value, the
				// pairs, the client and a fixed GUID. Its result is assigned only if no exception
				// occurs first.
				global::Krug.GraphicEngine.VisibilityX _transformed_Visibility = global::Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression(Client.Visibility, _Value, _collectionbundle_Visibility, Module.Client, new Guid("93c826aa-909d-444a-b0d1-a099870692f5"));
				Client.Visibility = _transformed_Visibility;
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
		/// Stop hook run first in _Stop, before unsubscription, so handlers are still attached
		/// while it runs. Its try block is empty.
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
