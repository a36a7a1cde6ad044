/*
 * Ties an Ellipse's line colour to a bound Boolean argument. _KrugScriptLoad fetches the bound
 * values by Guid from the argument engine and hooks a proxied handler onto the
 * "Transformation_LineColor" event source. From then on, each OnTransformation raise writes Red
 * into LineColor when Value is true and Blue when it is false. _Stop runs the stop hook, detaches
 * the same proxy and nulls the references.
 */
namespace Krug30798e33a8d947858a1078397ec698f2
{
	using System;
    using System.Drawing;
	using Krug.Tools.Scripting;
	using Krug.Tools.Scripting.Arguments;
	using Krug.Tools.Binding;
	using Krug.Tools.Logging;
	using Krug.Tools.Scripting.EventsBasedScripting;
	
	using Krug.GraphicEngine.Core;
	using Krug.GraphicEngine.Primitives;
	using System.Diagnostics;
	
	public sealed class _KrugScriptLoader: MarshalByRefObject, IStandartScript
	{
		Ellipse Client;
		ScriptModule Module;
		EventProxy _OnOnTransformationLineColor_Proxy = null;
		Ellipse _primitive = null;
		Krug.GraphicEngine.Transformation Transformation_LineColor = null;
		
		public bool Value 
		{
			get
			{
				if (this._Value == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return this._Value.GetValue().AsBoolean;
			}
			
			set
			{
				if (this._Value != null)
					this._Value.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		/// <summary>
		/// Wraps the colour binding as an object. A null binding makes the getter return a fresh
		/// Color-typed AttributeValue's object and makes the setter ignore the assignment.
		/// </summary>
		public object LineColor 
		{
			get
			{
				if (this._LineColor == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Color).AsObject;
				else
					return this._LineColor.GetValue().AsObject;
			}
			
			set
			{
				if (this._LineColor != null)
					this._LineColor.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		public int Visible 
		{
			get
			{
				if (this._Visible == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32).AsInt32;
				else
					return this._Visible.GetValue().AsInt32;
			}
			
			set
			{
				if (this._Visible != null)
					this._Visible.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private BoundValue _Value;
		private BoundValue _LineColor;
		private BoundValue _Visible;

		public void _KrugScriptLoad(ScriptModule module) 
		{
			this.Module = module;
			this.Client = (Ellipse)module.Client;
			// Each Guid names one argument in the engine. The cast to
			// ArgumentEngineWithBoundValues throws if the module's engine is of another type,
			// which ends the load before anything is subscribed.
			this._Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("972876bd-af7e-4317-a907-20b0b090f513"));
			this._LineColor = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("84b48f2b-8b27-4df4-8504-93aff4c57a2a"));
			this._Visible = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("eed6f2a9-7278-4b8f-bc2f-689d56794b83"));
			this._OnOnTransformationLineColor_Proxy = new EventProxy(OnOnTransformationLineColor);
			this._primitive = (Ellipse)Module.Client.GetEventSourceInstance("_primitive");
			this.Transformation_LineColor = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance("Transformation_LineColor");
			// The handler reads Value, so the bound values above must already be assigned when
			// this subscription is made. A null event source makes this line throw.
			this.Transformation_LineColor.OnTransformation += this._OnOnTransformationLineColor_Proxy.OnEvent; 
			this._StartUserCode();
			
		}
		
		public void _Stop()
		{
			this._StopUserCode();
			// Must use the proxy instance from load and must precede the line that nulls it.
			// Calling _Stop without a successful load throws here.
			this.Transformation_LineColor.OnTransformation -= this._OnOnTransformationLineColor_Proxy.OnEvent; 
			this._OnOnTransformationLineColor_Proxy = null;
			this._primitive = null;
			this.Transformation_LineColor = null;
		}
		#region ScriptsEvents
		private void OnOnTransformationLineColor(object sender, EventArgs e) 
		{
			try
			{
				// Example: when Value reads false, the else branch stores Color.Blue through the
				// LineColor setter. Each raise rewrites the colour, even if it is unchanged.
				if (Value)
				{
					LineColor = Color.Red;
				}
				else
				{
					LineColor = Color.Blue;
				}
			}
			catch(System.Exception ex)
			{
				// Exceptions are traced as warnings with id 0 and not rethrown, so the event
				// source never sees them.
				Log.System.TraceData(TraceEventType.Warning, 0, ex);
			}
		}

		#endregion
		#region Script Code
		private void _StartUserCode()
		{
			try
			{
			}
			catch (System.Exception e) { Log.System.TraceData(TraceEventType.Warning, 0, e); }

		}
		private void _StopUserCode()
		{
			try{}catch (System.Exception e) { Log.System.TraceData(TraceEventType.Warning, 0, e); }

		}
		#endregion

	}
}
