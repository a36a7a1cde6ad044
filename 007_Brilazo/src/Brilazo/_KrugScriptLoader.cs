/*
 * Drives a set of bound script arguments from five graphic reactions on a VolumeRectangle client.
 * _KrugScriptLoad resolves each bound value by Guid and each reaction by name, then subscribes one
 * handler per reaction's ReactionStart event through an EventProxy. When a reaction starts, its
 * handler writes fixed values: one clears all twelve boolean Value flags and sets Value12 to 9,
 * two set IsInversion to true or false, and two set PU to true or false. _Stop must follow a
 * successful load; it runs the stop hook, unsubscribes through the same proxies and drops every
 * reference.
 */
using System;

namespace Brilazo
{
	/// <summary>
	/// Deriving from MarshalByRefObject lets a caller in another application domain use this
	/// instance through a proxy rather than a copy.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
	{
		/// <summary>
		/// Set with an as-cast, so it is null when the module's client is not a VolumeRectangle.
		/// </summary>
		private Krug.GraphicEngine.Primitives.VolumeRectangle Client;
		private Krug.Tools.Scripting.ScriptModule Module;
		
			/// <summary>
			/// Each proxy wraps one private handler and is kept in a field so that _Stop can pass
			/// the same proxy's OnEvent to -=; a delegate built on a different proxy instance would
			/// not match the one subscribed, and the handler would stay attached.
			/// </summary>
			private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReaction769d1c300f1a47218e7f165e2bb4a535_Proxy;
			private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReaction9e785a5c7975484e85f3cd26147ffa5d_Proxy;
			private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReactione03e395e6b27440a8eb04196d7b509fa_Proxy;
			private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReaction31965f8447844d42853c56cf95bc17fd_Proxy;
			private Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnReactionbc48bd16af0940dd9028ec4724c3d987_Proxy;
		/// <summary>
		/// Looked up by the name "_primitive" during load and cleared in _Stop.
		/// </summary>
		private Krug.GraphicEngine.Primitives.VolumeRectangle _primitive;
		/// <summary>
		/// Each Reaction field is resolved by a name equal to the field name; a missing or mistyped
		/// entry leaves it null, and the later += then throws, so load stops before the start hook
		/// runs.
		/// </summary>
		private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction769d1c300f1a47218e7f165e2bb4a535;
		private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction9e785a5c7975484e85f3cd26147ffa5d;
		private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactione03e395e6b27440a8eb04196d7b509fa;
		private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reaction31965f8447844d42853c56cf95bc17fd;
		private Krug.GraphicEngine.Algorithms.Reactions.Reaction Reactionbc48bd16af0940dd9028ec4724c3d987;
		
		/// <summary>
		/// Binding for Value; the property treats a null binding as unbound.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _Value;
		/// <summary>
		/// Each property reads and writes its BoundValue; when unbound, the getter returns
		/// AsBoolean of a fresh Boolean AttributeValue, and the setter drops the write without an
		/// error, so callers cannot tell an unbound write from a stored one.
		/// </summary>
		public bool Value
		{
			get 
			{
				if (_Value == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else 
					return _Value.GetValue().AsBoolean;				
			}
			set 
			{
				if (_Value != null)
					_Value.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private Krug.Tools.Binding.BoundValue _IsInversion;
		public bool IsInversion
		{
			get 
			{
				if (_IsInversion == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else 
					return _IsInversion.GetValue().AsBoolean;				
			}
			set 
			{
				if (_IsInversion != null)
					_IsInversion.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private Krug.Tools.Binding.BoundValue _Value1;
		public bool Value1
		{
			get 
			{
				if (_Value1 == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else 
					return _Value1.GetValue().AsBoolean;				
			}
			set 
			{
				if (_Value1 != null)
					_Value1.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private Krug.Tools.Binding.BoundValue _Value2;
		public bool Value2
		{
			get 
			{
				if (_Value2 == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else 
					return _Value2.GetValue().AsBoolean;				
			}
			set 
			{
				if (_Value2 != null)
					_Value2.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private Krug.Tools.Binding.BoundValue _Value3;
		public bool Value3
		{
			get 
			{
				if (_Value3 == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else 
					return _Value3.GetValue().AsBoolean;				
			}
			set 
			{
				if (_Value3 != null)
					_Value3.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private Krug.Tools.Binding.BoundValue _Value4;
		public bool Value4
		{
			get 
			{
				if (_Value4 == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else 
					return _Value4.GetValue().AsBoolean;				
			}
			set 
			{
				if (_Value4 != null)
					_Value4.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private Krug.Tools.Binding.BoundValue _Value5;
		public bool Value5
		{
			get 
			{
				if (_Value5 == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else 
					return _Value5.GetValue().AsBoolean;				
			}
			set 
			{
				if (_Value5 != null)
					_Value5.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private Krug.Tools.Binding.BoundValue _Value6;
		public bool Value6
		{
			get 
			{
				if (_Value6 == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else 
					return _Value6.GetValue().AsBoolean;				
			}
			set 
			{
				if (_Value6 != null)
					_Value6.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private Krug.Tools.Binding.BoundValue _Value7;
		public bool Value7
		{
			get 
			{
				if (_Value7 == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else 
					return _Value7.GetValue().AsBoolean;				
			}
			set 
			{
				if (_Value7 != null)
					_Value7.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private Krug.Tools.Binding.BoundValue _Value8;
		public bool Value8
		{
			get 
			{
				if (_Value8 == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else 
					return _Value8.GetValue().AsBoolean;				
			}
			set 
			{
				if (_Value8 != null)
					_Value8.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private Krug.Tools.Binding.BoundValue _Value9;
		public bool Value9
		{
			get 
			{
				if (_Value9 == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else 
					return _Value9.GetValue().AsBoolean;				
			}
			set 
			{
				if (_Value9 != null)
					_Value9.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private Krug.Tools.Binding.BoundValue _Value10;
		public bool Value10
		{
			get 
			{
				if (_Value10 == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else 
					return _Value10.GetValue().AsBoolean;				
			}
			set 
			{
				if (_Value10 != null)
					_Value10.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private Krug.Tools.Binding.BoundValue _Value11;
		public bool Value11
		{
			get 
			{
				if (_Value11 == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else 
					return _Value11.GetValue().AsBoolean;				
			}
			set 
			{
				if (_Value11 != null)
					_Value11.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		private Krug.Tools.Binding.BoundValue _Value12;
		/// <summary>
		/// The only Single-typed argument: the getter and setter use TypeCode.Single and AsSingle,
		/// and the reset handler writes 9 to it.
		/// </summary>
		public float Value12
		{
			get 
			{
				if (_Value12 == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
				else 
					return _Value12.GetValue().AsSingle;				
			}
			set 
			{
				if (_Value12 != null)
					_Value12.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		
		/// <summary>
		/// PU is written only by the last two reactions, one setting true and one false, so its
		/// value follows whichever of them started last.
		/// </summary>
		private Krug.Tools.Binding.BoundValue _PU;
		public bool PU
		{
			get 
			{
				if (_PU == null)
					return new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
				else 
					return _PU.GetValue().AsBoolean;				
			}
			set 
			{
				if (_PU != null)
					_PU.SetValue(new Krug.Tools.AttributeValue(value));
			}
		}
		/// <summary>
		/// Steps run in a fixed order: bindings first, then proxies, because += reads the proxy
		/// fields; then the reaction lookups, because += dereferences them; then the subscriptions;
		/// and the start hook last, once handlers are wired.
		/// </summary>
		public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
		{
			Module = module;
			Client = module.Client as Krug.GraphicEngine.Primitives.VolumeRectangle;
			// The argument engine is cast rather than tested, so an engine of another type throws
			// InvalidCastException here and nothing is subscribed; each Guid selects one argument,
			// and a null result leaves that property unbound.
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("25f4dd64-8c70-4f44-a4d7-36c038662c3a"));
			_IsInversion = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c64f9f23-3f47-4595-8b80-9d4577ce6ead"));
			_Value1 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f67154f4-e5b7-4b56-8eb8-1c4398603a0d"));
			_Value2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("cbe4c674-84a9-4159-8066-9bc7c25f33c0"));
			_Value3 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d7117f30-4b03-4b48-bba9-013ad7da1137"));
			_Value4 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("1a86db31-8370-4bc6-a5f9-d3f17e72b24a"));
			_Value5 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("65754c1d-59b4-41ed-82b1-03d4de07a242"));
			_Value6 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("ab965d36-624f-44f7-99d4-9d23f0c9f5f7"));
			_Value7 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("fc2ed91d-e780-42a9-9061-73fb1a2bf306"));
			_Value8 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("80a4b060-be6e-4cd9-af6a-227f85dc741c"));
			_Value9 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("7871cc3b-d7a2-4894-a0ff-3ad890c10a05"));
			_Value10 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5e285cf7-1e5c-480a-b442-824efdf9ae55"));
			_Value11 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("0675cd2f-7ee7-42f4-99df-a376211baefb"));
			_Value12 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("be8f9310-4563-4ca7-8db5-4f9478be23b1"));
			_PU = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("d20b445d-af87-44e5-8d52-332ffdab876c"));
			

			// One proxy per handler, built before any subscription so the fields hold the
			// instances that _Stop will unsubscribe.
			_OnReaction769d1c300f1a47218e7f165e2bb4a535_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnReaction769d1c300f1a47218e7f165e2bb4a535);
			_OnReaction9e785a5c7975484e85f3cd26147ffa5d_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnReaction9e785a5c7975484e85f3cd26147ffa5d);
			_OnReactione03e395e6b27440a8eb04196d7b509fa_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnReactione03e395e6b27440a8eb04196d7b509fa);
			_OnReaction31965f8447844d42853c56cf95bc17fd_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnReaction31965f8447844d42853c56cf95bc17fd);
			_OnReactionbc48bd16af0940dd9028ec4724c3d987_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(OnReactionbc48bd16af0940dd9028ec4724c3d987);

			// Name lookups go through the module's Client again rather than the Client field, so
			// they do not depend on the VolumeRectangle cast succeeding.
			_primitive = ((Krug.Tools.Scripting.ScriptModule)Module).Client.GetEventSourceInstance("_primitive") as Krug.GraphicEngine.Primitives.VolumeRectangle;
			Reaction769d1c300f1a47218e7f165e2bb4a535 = ((Krug.Tools.Scripting.ScriptModule)Module).Client.GetEventSourceInstance("Reaction769d1c300f1a47218e7f165e2bb4a535") as Krug.GraphicEngine.Algorithms.Reactions.Reaction;
			Reaction9e785a5c7975484e85f3cd26147ffa5d = ((Krug.Tools.Scripting.ScriptModule)Module).Client.GetEventSourceInstance("Reaction9e785a5c7975484e85f3cd26147ffa5d") as Krug.GraphicEngine.Algorithms.Reactions.Reaction;
			Reactione03e395e6b27440a8eb04196d7b509fa = ((Krug.Tools.Scripting.ScriptModule)Module).Client.GetEventSourceInstance("Reactione03e395e6b27440a8eb04196d7b509fa") as Krug.GraphicEngine.Algorithms.Reactions.Reaction;
			Reaction31965f8447844d42853c56cf95bc17fd = ((Krug.Tools.Scripting.ScriptModule)Module).Client.GetEventSourceInstance("Reaction31965f8447844d42853c56cf95bc17fd") as Krug.GraphicEngine.Algorithms.Reactions.Reaction;
			Reactionbc48bd16af0940dd9028ec4724c3d987 = ((Krug.Tools.Scripting.ScriptModule)Module).Client.GetEventSourceInstance("Reactionbc48bd16af0940dd9028ec4724c3d987") as Krug.GraphicEngine.Algorithms.Reactions.Reaction;

			// Only ReactionStart is subscribed; each reaction triggers exactly one handler.
			Reaction769d1c300f1a47218e7f165e2bb4a535.ReactionStart += new EventHandler(_OnReaction769d1c300f1a47218e7f165e2bb4a535_Proxy.OnEvent);
			Reaction9e785a5c7975484e85f3cd26147ffa5d.ReactionStart += new EventHandler(_OnReaction9e785a5c7975484e85f3cd26147ffa5d_Proxy.OnEvent);
			Reactione03e395e6b27440a8eb04196d7b509fa.ReactionStart += new EventHandler(_OnReactione03e395e6b27440a8eb04196d7b509fa_Proxy.OnEvent);
			Reaction31965f8447844d42853c56cf95bc17fd.ReactionStart += new EventHandler(_OnReaction31965f8447844d42853c56cf95bc17fd_Proxy.OnEvent);
			Reactionbc48bd16af0940dd9028ec4724c3d987.ReactionStart += new EventHandler(_OnReactionbc48bd16af0940dd9028ec4724c3d987_Proxy.OnEvent);

			// User start code runs after subscription, so a reaction it triggers already reaches
			// its handler.
			_StartUserCode();
		}
		/// <summary>
		/// The stop hook runs while the handlers are still attached; calling _Stop a second time,
		/// or after a load that failed before the lookups, dereferences null Reaction fields and
		/// throws.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();

			// Removal builds a new EventHandler on the same proxy instance, which compares equal
			// to the one added in load; this is why the proxies are nulled only afterwards.
			Reaction769d1c300f1a47218e7f165e2bb4a535.ReactionStart -= new EventHandler(_OnReaction769d1c300f1a47218e7f165e2bb4a535_Proxy.OnEvent);
			Reaction9e785a5c7975484e85f3cd26147ffa5d.ReactionStart -= new EventHandler(_OnReaction9e785a5c7975484e85f3cd26147ffa5d_Proxy.OnEvent);
			Reactione03e395e6b27440a8eb04196d7b509fa.ReactionStart -= new EventHandler(_OnReactione03e395e6b27440a8eb04196d7b509fa_Proxy.OnEvent);
			Reaction31965f8447844d42853c56cf95bc17fd.ReactionStart -= new EventHandler(_OnReaction31965f8447844d42853c56cf95bc17fd_Proxy.OnEvent);
			Reactionbc48bd16af0940dd9028ec4724c3d987.ReactionStart -= new EventHandler(_OnReactionbc48bd16af0940dd9028ec4724c3d987_Proxy.OnEvent);

			// Dropping the proxies and reactions releases references held by this object across
			// the domain boundary.
			_OnReaction769d1c300f1a47218e7f165e2bb4a535_Proxy = null;
			_OnReaction9e785a5c7975484e85f3cd26147ffa5d_Proxy = null;
			_OnReactione03e395e6b27440a8eb04196d7b509fa_Proxy = null;
			_OnReaction31965f8447844d42853c56cf95bc17fd_Proxy = null;
			_OnReactionbc48bd16af0940dd9028ec4724c3d987_Proxy = null;

			_primitive = null;
			Reaction769d1c300f1a47218e7f165e2bb4a535 = null;
			Reaction9e785a5c7975484e85f3cd26147ffa5d = null;
			Reactione03e395e6b27440a8eb04196d7b509fa = null;
			Reaction31965f8447844d42853c56cf95bc17fd = null;
			Reactionbc48bd16af0940dd9028ec4724c3d987 = null;

		}	
		
	
		/// <summary>
		/// Reset handler: clears the flags from Value11 down to Value, then writes Value12; each
		/// write goes through its setter, so unbound flags are skipped, and if one SetValue throws,
		/// the remaining writes in the list do not happen.
		/// </summary>
		private void OnReaction769d1c300f1a47218e7f165e2bb4a535(object sender, EventArgs e)
		{
			try
			{
				//	>>> EVENT BLOCK BEGIN
				Value11 = false;
				Value10 = false;
				Value9 = false;
				Value8 = false;
				Value7 = false;
				Value6 = false;
				Value5 = false;
				Value4 = false;
				Value3 = false;
				Value2 = false;
				Value1 = false;
				Value = false;
				// Value12 is written after all the flags, so an exception in any flag write leaves
				// it unchanged.
				Value12 = (float)9f;

				//	<<< EVENT BLOCK END
			}
			catch (Exception ex)
			{
				// Exceptions are traced as warnings with event id 0 and not rethrown, so a failing
				// handler does not propagate into the reaction that raised the event.
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Builds a Boolean AttributeValue with AsBoolean set to true and assigns its read-back to
		/// IsInversion; the next handler writes the false counterpart.
		/// </summary>
		private void OnReaction9e785a5c7975484e85f3cd26147ffa5d(object sender, EventArgs e)
		{
			try
			{
				//	>>> EVENT BLOCK BEGIN
				IsInversion = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean){AsBoolean=true}.AsBoolean;

				//	<<< EVENT BLOCK END
			}
			catch (Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Counterpart of the previous handler: writes false to IsInversion, so the last of the two
		/// reactions to start decides the value.
		/// </summary>
		private void OnReactione03e395e6b27440a8eb04196d7b509fa(object sender, EventArgs e)
		{
			try
			{
				//	>>> EVENT BLOCK BEGIN
				IsInversion = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean){AsBoolean=false}.AsBoolean;

				//	<<< EVENT BLOCK END
			}
			catch (Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Writes true to PU through the same AttributeValue round-trip as the IsInversion
		/// handlers.
		/// </summary>
		private void OnReaction31965f8447844d42853c56cf95bc17fd(object sender, EventArgs e)
		{
			try
			{
				//	>>> EVENT BLOCK BEGIN
				PU = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean){AsBoolean=true}.AsBoolean;

				//	<<< EVENT BLOCK END
			}
			catch (Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Writes false to PU; pairs with the previous handler.
		/// </summary>
		private void OnReactionbc48bd16af0940dd9028ec4724c3d987(object sender, EventArgs e)
		{
			try
			{
				//	>>> EVENT BLOCK BEGIN
				PU = new Krug.Tools.AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean){AsBoolean=false}.AsBoolean;

				//	<<< EVENT BLOCK END
			}
			catch (Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}

		/// <summary>
		/// Start hook: its try block is empty, so load ends after subscription; any code placed
		/// here has its exceptions logged as warnings rather than aborting load.
		/// </summary>
		private void _StartUserCode()
		{
			try
			{
			}
			catch (Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, ex );
			}
		}

		/// <summary>
		/// Stop hook called first in _Stop; it is empty, and its exceptions would be logged, so
		/// unsubscription still runs.
		/// </summary>
		private void _StopUserCode()
		{
			try
			{
			}
			catch (Exception ex)
			{
				Krug.Tools.Logging.Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, ex );
			}
		}
	}
}
