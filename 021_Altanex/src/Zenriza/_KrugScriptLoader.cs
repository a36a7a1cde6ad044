/*
 * Connects a script module to eighteen bound Boolean arguments, each looked up by a fixed Guid.
 * _KrugScriptLoad fetches the bindings and registers this object for change callbacks on those
 * whose argument is marked IsStartScript, then runs the start hook. Whenever an advised binding
 * reports a change, OnAttributeChanged writes false to Value1 through Value17. _Stop runs the stop
 * hook and then removes the same registrations, re-reading each IsStartScript flag. Module and the
 * binding fields are set only by _KrugScriptLoad, so it must run before _Stop or any callback.
 */
#pragma warning disable 649, 1591
using System;
using System.Reflection;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.ObjectModel;
using Krug.ObjectModel.ScriptManaging;


namespace Zenriza
{
    /// <summary>
    /// Deriving from MarshalByRefObject means callers in another application domain hold a proxy to
    /// this instance rather than a copy. As IValueChangedCallback, it is the object handed to
    /// Advise and Unadvise on each binding.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        /// <summary>
        /// Set from module.Client during loading and not read anywhere else in this class.
        /// </summary>
        private Krug.ObjectModel.ScriptManaging.ScriptDescriptor Client;
        /// <summary>
        /// Held so that _Stop can reach the same argument engine that _KrugScriptLoad used. It
        /// stays null until loading, so calling _Stop first throws NullReferenceException.
        /// </summary>
        private Krug.Tools.Scripting.ScriptModule Module;
        /// <summary>
        /// Backs the read-only Value property. Like every binding field here, it may stay null when
        /// the engine returns no binding for its Guid, and each use below checks for that.
        /// </summary>
        private Krug.Tools.Binding.BoundValue _Value;
        /// <summary>
        /// _Value1 to _Value17 back read/write properties, and OnAttributeChanged writes through
        /// those properties.
        /// </summary>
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
        private Krug.Tools.Binding.BoundValue _Value11;
        private Krug.Tools.Binding.BoundValue _Value12;
        private Krug.Tools.Binding.BoundValue _Value13;
        private Krug.Tools.Binding.BoundValue _Value14;
        private Krug.Tools.Binding.BoundValue _Value15;
        private Krug.Tools.Binding.BoundValue _Value16;
        private Krug.Tools.Binding.BoundValue _Value17;
		

        /// <summary>
        /// Has no setter, so OnAttributeChanged's reset never touches this binding, although a
        /// change on it can still trigger the reset when it is advised.
        /// </summary>
        public bool Value
        {
            // With no binding, the getter returns whatever a fresh Boolean-typed AttributeValue
            // reports, rather than throwing. Otherwise it reads the binding's current value on
            // every call and caches nothing.
            get { return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean; } 
        }

        /// <summary>
        /// Value1 through Value17 all follow this same pattern and differ only in their backing
        /// field.
        /// </summary>
        public bool Value1
        {
            // Reads the live value through the binding each time. When the binding is missing, it
            // falls back to the default of an empty Boolean AttributeValue.
            get { return _Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean; }
            // The value is wrapped in a new AttributeValue and pushed to the binding. When _Value1
            // is null the write is dropped silently, so a later get still returns the fallback
            // rather than what was set.
            set { if(_Value1 != null) _Value1.SetValue(new AttributeValue(value)); }
        }

        public bool Value2
        {
            get { return _Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean; }
            set { if(_Value2 != null) _Value2.SetValue(new AttributeValue(value)); }
        }

        public bool Value3
        {
            get { return _Value3 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value3.GetValue().AsBoolean; }
            set { if(_Value3 != null) _Value3.SetValue(new AttributeValue(value)); }
        }

        public bool Value4
        {
            get { return _Value4 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value4.GetValue().AsBoolean; }
            set { if(_Value4 != null) _Value4.SetValue(new AttributeValue(value)); }
        }

        public bool Value5
        {
            get { return _Value5 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value5.GetValue().AsBoolean; }
            set { if(_Value5 != null) _Value5.SetValue(new AttributeValue(value)); }
        }

        public bool Value6
        {
            get { return _Value6 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value6.GetValue().AsBoolean; }
            set { if(_Value6 != null) _Value6.SetValue(new AttributeValue(value)); }
        }

        public bool Value7
        {
            get { return _Value7 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value7.GetValue().AsBoolean; }
            set { if(_Value7 != null) _Value7.SetValue(new AttributeValue(value)); }
        }

        public bool Value8
        {
            get { return _Value8 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value8.GetValue().AsBoolean; }
            set { if(_Value8 != null) _Value8.SetValue(new AttributeValue(value)); }
        }

        public bool Value9
        {
            get { return _Value9 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value9.GetValue().AsBoolean; }
            set { if(_Value9 != null) _Value9.SetValue(new AttributeValue(value)); }
        }

        public bool Value10
        {
            get { return _Value10 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value10.GetValue().AsBoolean; }
            set { if(_Value10 != null) _Value10.SetValue(new AttributeValue(value)); }
        }

        public bool Value11
        {
            get { return _Value11 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value11.GetValue().AsBoolean; }
            set { if(_Value11 != null) _Value11.SetValue(new AttributeValue(value)); }
        }

        public bool Value12
        {
            get { return _Value12 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value12.GetValue().AsBoolean; }
            set { if(_Value12 != null) _Value12.SetValue(new AttributeValue(value)); }
        }

        public bool Value13
        {
            get { return _Value13 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value13.GetValue().AsBoolean; }
            set { if(_Value13 != null) _Value13.SetValue(new AttributeValue(value)); }
        }

        public bool Value14
        {
            get { return _Value14 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value14.GetValue().AsBoolean; }
            set { if(_Value14 != null) _Value14.SetValue(new AttributeValue(value)); }
        }

        public bool Value15
        {
            get { return _Value15 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value15.GetValue().AsBoolean; }
            set { if(_Value15 != null) _Value15.SetValue(new AttributeValue(value)); }
        }

        public bool Value16
        {
            get { return _Value16 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value16.GetValue().AsBoolean; }
            set { if(_Value16 != null) _Value16.SetValue(new AttributeValue(value)); }
        }

        /// <summary>
        /// Value17 is the last of the writable properties that OnAttributeChanged clears.
        /// </summary>
        public bool Value17
        {
            get { return _Value17 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value17.GetValue().AsBoolean; }
            set { if(_Value17 != null) _Value17.SetValue(new AttributeValue(value)); }
        }




		#region Script loader implementation
		/// <summary>
		/// Entry point the script host calls with the module being loaded. The steps run in a fixed
		/// order: store the module, fetch all bindings, subscribe, then run the start hook.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			// Module must be stored before anything else, because every later step and _Stop read
			// the argument engine through it.
			Module = module;
			// A direct cast, so a Client of another type throws InvalidCastException before any
			// binding is fetched. A null Client passes through and is stored as null.
			this.Client = (Krug.ObjectModel.ScriptManaging.ScriptDescriptor)module.Client;
			// Each Guid fixes which engine argument a field is bound to. The same Guid must appear
			// again in the matching IsStartScript checks in both _KrugScriptLoad and _Stop.
			// The cast assumes the module's argument engine is an ArgumentEngineWithBoundValues;
			// any other engine type throws InvalidCastException here, before anything is
			// subscribed.
			_Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("a85cd593-32cb-43da-a702-94dde38da74c"));
			_Value1 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("6295ff33-517c-4a1d-aaec-089517cd000c"));
			_Value2 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("9ef0b842-5bcd-42a2-99e1-273a5267ec61"));
			_Value3 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("eca941e5-a636-4d07-9fd0-6584feafda0d"));
			_Value4 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("50006039-10ab-4a9a-a02d-71df3867b8c0"));
			_Value5 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("2fcda868-1efc-4ed7-a91b-7d816e3dd905"));
			_Value6 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("ffce43d4-91f3-4535-913b-2734d5e4bbb5"));
			_Value7 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("c73fd291-370d-4f0c-8c18-231a70c3d24b"));
			_Value8 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("d64bd580-698a-4bb0-b2cd-2d8f3b5a702b"));
			_Value9 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("c993ee09-d708-44cf-9840-85b562911982"));
			_Value10 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("9c0257cf-320d-4873-9c04-2ba4c0bb77fb"));
			_Value11 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("5cf6b57f-58c0-473a-919e-cfcbc1bab6ea"));
			_Value12 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("54775935-0ae1-44c7-ac51-e5bb12d50cd9"));
			_Value13 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("3cbb538c-81cf-4683-9a70-bdad12e85296"));
			_Value14 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("5a8d29af-889e-48d4-bc50-b94de70c91a1"));
			_Value15 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("5eb262a2-f9d6-4aec-a045-be87895ac3fa"));
			_Value16 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("3a10f384-3751-494a-a042-7190fc997158"));
			_Value17 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("4e72f61e-26bb-4e98-bcca-4759bffb4418"));

			// The engine lookup runs before the null test, so GetArgument is called for each Guid
			// even when its binding is null. For example, if the first argument is marked
			// IsStartScript but _Value is null, no Advise happens and that argument never triggers
			// OnAttributeChanged.
			if (Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && _Value != null)
				_Value.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("6295ff33-517c-4a1d-aaec-089517cd000c")).IsStartScript && _Value1 != null)
				_Value1.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("9ef0b842-5bcd-42a2-99e1-273a5267ec61")).IsStartScript && _Value2 != null)
				_Value2.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("eca941e5-a636-4d07-9fd0-6584feafda0d")).IsStartScript && _Value3 != null)
				_Value3.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("50006039-10ab-4a9a-a02d-71df3867b8c0")).IsStartScript && _Value4 != null)
				_Value4.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("2fcda868-1efc-4ed7-a91b-7d816e3dd905")).IsStartScript && _Value5 != null)
				_Value5.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("ffce43d4-91f3-4535-913b-2734d5e4bbb5")).IsStartScript && _Value6 != null)
				_Value6.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("c73fd291-370d-4f0c-8c18-231a70c3d24b")).IsStartScript && _Value7 != null)
				_Value7.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("d64bd580-698a-4bb0-b2cd-2d8f3b5a702b")).IsStartScript && _Value8 != null)
				_Value8.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("c993ee09-d708-44cf-9840-85b562911982")).IsStartScript && _Value9 != null)
				_Value9.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("9c0257cf-320d-4873-9c04-2ba4c0bb77fb")).IsStartScript && _Value10 != null)
				_Value10.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("5cf6b57f-58c0-473a-919e-cfcbc1bab6ea")).IsStartScript && _Value11 != null)
				_Value11.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("54775935-0ae1-44c7-ac51-e5bb12d50cd9")).IsStartScript && _Value12 != null)
				_Value12.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("3cbb538c-81cf-4683-9a70-bdad12e85296")).IsStartScript && _Value13 != null)
				_Value13.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("5a8d29af-889e-48d4-bc50-b94de70c91a1")).IsStartScript && _Value14 != null)
				_Value14.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("5eb262a2-f9d6-4aec-a045-be87895ac3fa")).IsStartScript && _Value15 != null)
				_Value15.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("3a10f384-3751-494a-a042-7190fc997158")).IsStartScript && _Value16 != null)
				_Value16.Advise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("4e72f61e-26bb-4e98-bcca-4759bffb4418")).IsStartScript && _Value17 != null)
				_Value17.Advise(this);
			// Runs only after all subscriptions exist, so any value change the start hook causes
			// on an advised binding can already reach OnAttributeChanged.
			this._StartUserCode();
		}

		/// <summary>
		/// Reverses _KrugScriptLoad. It runs the user stop code first, then removes this object
		/// from every binding it subscribed to.
		/// </summary>
		public void _Stop()
		{
			// Runs before the Unadvise calls, so change callbacks can still arrive while the stop
			// hook runs. Because the hook logs and swallows its own exceptions, a failure there
			// does not skip the unsubscribing below.
			_StopUserCode();
			// Each condition here must match the one used to subscribe in _KrugScriptLoad,
			// with the same Guid, the same IsStartScript test and the same null check.
			// Unsubscribing then reaches the same set of bindings that were subscribed.
			// IsStartScript is read again here rather than stored, so the two lists agree only if
			// the flag has not changed since loading.
			if (Module.ArgumentEngine.GetArgument(new Guid("a85cd593-32cb-43da-a702-94dde38da74c")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("6295ff33-517c-4a1d-aaec-089517cd000c")).IsStartScript && _Value1 != null)
				_Value1.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("9ef0b842-5bcd-42a2-99e1-273a5267ec61")).IsStartScript && _Value2 != null)
				_Value2.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("eca941e5-a636-4d07-9fd0-6584feafda0d")).IsStartScript && _Value3 != null)
				_Value3.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("50006039-10ab-4a9a-a02d-71df3867b8c0")).IsStartScript && _Value4 != null)
				_Value4.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("2fcda868-1efc-4ed7-a91b-7d816e3dd905")).IsStartScript && _Value5 != null)
				_Value5.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("ffce43d4-91f3-4535-913b-2734d5e4bbb5")).IsStartScript && _Value6 != null)
				_Value6.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("c73fd291-370d-4f0c-8c18-231a70c3d24b")).IsStartScript && _Value7 != null)
				_Value7.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("d64bd580-698a-4bb0-b2cd-2d8f3b5a702b")).IsStartScript && _Value8 != null)
				_Value8.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("c993ee09-d708-44cf-9840-85b562911982")).IsStartScript && _Value9 != null)
				_Value9.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("9c0257cf-320d-4873-9c04-2ba4c0bb77fb")).IsStartScript && _Value10 != null)
				_Value10.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("5cf6b57f-58c0-473a-919e-cfcbc1bab6ea")).IsStartScript && _Value11 != null)
				_Value11.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("54775935-0ae1-44c7-ac51-e5bb12d50cd9")).IsStartScript && _Value12 != null)
				_Value12.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("3cbb538c-81cf-4683-9a70-bdad12e85296")).IsStartScript && _Value13 != null)
				_Value13.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("5a8d29af-889e-48d4-bc50-b94de70c91a1")).IsStartScript && _Value14 != null)
				_Value14.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("5eb262a2-f9d6-4aec-a045-be87895ac3fa")).IsStartScript && _Value15 != null)
				_Value15.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("3a10f384-3751-494a-a042-7190fc997158")).IsStartScript && _Value16 != null)
				_Value16.Unadvise(this);
			if (Module.ArgumentEngine.GetArgument(new Guid("4e72f61e-26bb-4e98-bcca-4759bffb4418")).IsStartScript && _Value17 != null)
				_Value17.Unadvise(this);
		}

		#endregion

        #region User initialization
        /// <summary>
        /// Start hook with an empty try body. Anything placed there runs once per load, after the
        /// bindings are fetched and advised.
        /// </summary>
        private void _StartUserCode()
        {
                // The try/catch keeps a failing start hook from propagating out of
                // _KrugScriptLoad.
                try             
				{ 
					// Code of script that performed at the moment of loading.
					// all engineering code can be placed here or can be used to construct/set variables
                } 
                catch (Exception ex) 
                { 
					// The exception is traced as a Warning with event id 0 and then dropped, so
					// the host sees loading complete normally.
					Log.System.TraceData(TraceEventType.Warning, 0, ex); 
                }
        }
        #endregion

        #region User finalization
        /// <summary>
        /// Stop hook with an empty try body, called first from _Stop.
        /// </summary>
        private void _StopUserCode()
        {
                try             
                {
					// Code of script that performed at the moment of unloading.
                } 
                catch (Exception ex) 
				{ 
					// Same handling as the start hook: the exception is logged as a Warning and
					// not rethrown, so _Stop continues with its unsubscribing.
					Log.System.TraceData(TraceEventType.Warning, 0, ex); 
				} 
        }
        #endregion

        //UserCode
        public void OnAttributeChanged(BoundValue sender)
        {
                // The sender is ignored, so a change on any advised binding has the same effect.
                // The handler clears every writable value, whichever argument actually changed.
                try             
                {
					// The writes run in order from Value1 to Value17, each through its property
					// setter, so any whose binding is null are skipped. If one SetValue throws,
					// the rest are not written; for example, an exception at Value5 leaves Value6
					// to Value17 unchanged.
					Value1 = false;
					Value2 = false;
					Value3 = false;
					Value4 = false;
					Value5 = false;
					Value6 = false;
					Value7 = false;
					Value8 = false;
					Value9 = false;
					Value10 = false;
					Value11 = false;
					Value12 = false;
					Value13 = false;
					Value14 = false;
					Value15 = false;
					Value16 = false;
					// Value17 is the last reset. The unbound Value property is never reset here.
					Value17 = false;
					// Code that performed when at least one script argument was changed
                }
                catch (Exception ex)
                {
                    // Logs the first failure from the reset sequence as a Warning. It does not
                    // rethrow, so the notifying binding never sees the error.
                    Log.System.TraceData(TraceEventType.Warning, 0, ex);
                }
        }
    }
}
