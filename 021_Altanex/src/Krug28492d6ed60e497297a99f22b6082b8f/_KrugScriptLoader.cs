/*
 * Computes the logical OR of eight Boolean bound arguments and writes the result to a ninth,
 * Value8. _KrugScriptLoad resolves each BoundValue from the module's argument engine by GUID. It
 * then subscribes this object to those whose argument is flagged IsStartScript, and finally runs
 * the start hook. Every notification from a subscribed value lands in OnAttributeChanged, which
 * rereads all eight inputs through the properties and sets Value8. _Stop runs the stop hook and
 * then drops the same subscriptions, so it must follow a load.
 */
using System;

using System.Net.Sockets;
using System.Diagnostics;
using System.Windows.Forms;


using Krug.Tools;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Logging;
using Krug.Tools.Binding;

using Krug.ObjectModel;
using Krug.ObjectModel.ScriptManaging;

namespace Krug28492d6ed60e497297a99f22b6082b8f
{
	/// <summary>
	/// Класс, реализующий загрузку пользовательского кода
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		
		ScriptDescriptor Client;
		ScriptModule Module;
		/// <summary>
		/// Each _ValueN field holds the BoundValue resolved in _KrugScriptLoad for one argument
		/// GUID. It stays null if the engine returns null for that GUID, and every accessor below
		/// checks for that.
		/// </summary>
		private BoundValue _Value;
		public bool Value
		{
			get
			{
				// An unbound argument reads as the AsBoolean of a freshly created Boolean
				// AttributeValue instead of throwing; Value1 through Value8 use the same fallback.
				if ((_Value == null)) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value1;
		public bool Value1
		{
			get
			{
				if ((_Value1 == null)) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value1.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value2;
		public bool Value2
		{
			get
			{
				if ((_Value2 == null)) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value2.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value3;
		public bool Value3
		{
			get
			{
				if ((_Value3 == null)) return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value3.GetValue().AsBoolean;
			}
		}
		private BoundValue _Value4;
		public bool Value4
		{
			get
			{
				if (_Value4 == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				return _Value4.GetValue().AsBoolean;
			}
		}

        private BoundValue _Value5;
        public bool Value5
        {
            get
            {
                if (_Value5 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                return _Value5.GetValue().AsBoolean;
            }
        }

        private BoundValue _Value6;
        public bool Value6
        {
            get
            {
                if (_Value6 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                return _Value6.GetValue().AsBoolean;
            }
        }

        private BoundValue _Value7;
        public bool Value7
        {
            get
            {
                if (_Value7 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                return _Value7.GetValue().AsBoolean;
            }
        }

        private BoundValue _Value8;
        public bool Value8
        {
            get
            {
                if (_Value8 == null)
                    return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
                return _Value8.GetValue().AsBoolean;
            }
            // Value8 is the only writable property here, and a write while _Value8 is null is
            // silently ignored, so the OR result is dropped when the output argument is unbound.
            set { if (_Value8 != null) _Value8.SetValue(new AttributeValue(value)); }
        }


        /// <summary>
        /// Called to start the script; it must run before _Stop and before any notification, since
        /// both depend on Module and the bound fields set here.
        /// </summary>
        public void _KrugScriptLoad(ScriptModule module)
        {
            // Module is stored first because every lookup below goes through
            // Module.ArgumentEngine. The explicit casts throw InvalidCastException if the client
            // or engine is of another type.
            Module = module;
            Client = (ScriptDescriptor)module.Client;
            _Value = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("362fe338-8862-4ea8-b703-88b913725228"));
            _Value1 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("96f43d57-092e-4c5c-a202-91a16436c52d"));
            _Value2 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("edbe1f78-9714-4e79-afe3-c847d893bb40"));
            _Value3 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("145db7ff-10b6-43ce-a804-fe186b4e0558"));
            _Value4 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new System.Guid("535efca9-fe94-46bf-b94d-59233492005b"));

            _Value5 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("351f01e4-6f22-45cc-87b2-38563544ff06"));
            _Value6 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("8965471b-a781-4595-a2d0-ebfc0a8fed59"));
            _Value7 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("99984e46-aed1-4860-aef5-80b000d451fa"));
            _Value8 = ((ArgumentEngineWithBoundValues)(Module.ArgumentEngine)).GetBoundValue(new Guid("f0fc0162-874f-458e-85a3-589a21166238"));

            // Only arguments flagged IsStartScript are subscribed, so a change to any other
            // argument never calls OnAttributeChanged; a null BoundValue is skipped rather than
            // advised.
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("362fe338-8862-4ea8-b703-88b913725228")).IsStartScript && _Value != null)) _Value.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("96f43d57-092e-4c5c-a202-91a16436c52d")).IsStartScript && _Value1 != null)) _Value1.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("edbe1f78-9714-4e79-afe3-c847d893bb40")).IsStartScript && _Value2 != null)) _Value2.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("145db7ff-10b6-43ce-a804-fe186b4e0558")).IsStartScript && _Value3 != null)) _Value3.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("535efca9-fe94-46bf-b94d-59233492005b")).IsStartScript && _Value4 != null)) _Value4.Advise(this);

            if ((Module.ArgumentEngine.GetArgument(new System.Guid("351f01e4-6f22-45cc-87b2-38563544ff06")).IsStartScript && _Value5 != null)) _Value5.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("8965471b-a781-4595-a2d0-ebfc0a8fed59")).IsStartScript && _Value6 != null)) _Value6.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("99984e46-aed1-4860-aef5-80b000d451fa")).IsStartScript && _Value7 != null)) _Value7.Advise(this);
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("f0fc0162-874f-458e-85a3-589a21166238")).IsStartScript && _Value8 != null)) _Value8.Advise(this);
            

            _StartUserCode();
		}

		/// <summary>
		/// Releases what _KrugScriptLoad set up; the stop hook runs first, while the subscriptions
		/// are still active.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			// Each Unadvise repeats the exact condition of its Advise, so only the values
			// subscribed at load are unsubscribed.
			if ((Module.ArgumentEngine.GetArgument(new System.Guid("362fe338-8862-4ea8-b703-88b913725228")).IsStartScript && _Value != null)) _Value.Unadvise(this);
			if ((Module.ArgumentEngine.GetArgument(new System.Guid("96f43d57-092e-4c5c-a202-91a16436c52d")).IsStartScript && _Value1 != null)) _Value1.Unadvise(this);
			if ((Module.ArgumentEngine.GetArgument(new System.Guid("edbe1f78-9714-4e79-afe3-c847d893bb40")).IsStartScript && _Value2 != null)) _Value2.Unadvise(this);
			if ((Module.ArgumentEngine.GetArgument(new System.Guid("145db7ff-10b6-43ce-a804-fe186b4e0558")).IsStartScript && _Value3 != null)) _Value3.Unadvise(this);
			if ((Module.ArgumentEngine.GetArgument(new System.Guid("535efca9-fe94-46bf-b94d-59233492005b")).IsStartScript && _Value4 != null)) _Value4.Unadvise(this);

            if ((Module.ArgumentEngine.GetArgument(new System.Guid("351f01e4-6f22-45cc-87b2-38563544ff06")).IsStartScript && _Value5 != null)) _Value5.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("8965471b-a781-4595-a2d0-ebfc0a8fed59")).IsStartScript && _Value6 != null)) _Value6.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("99984e46-aed1-4860-aef5-80b000d451fa")).IsStartScript && _Value7 != null)) _Value7.Unadvise(this);
            if ((Module.ArgumentEngine.GetArgument(new System.Guid("f0fc0162-874f-458e-85a3-589a21166238")).IsStartScript && _Value8 != null)) _Value8.Unadvise(this);
        }

		/// <summary>
		/// Этот код вызывается при запуске скриптовой программы
		/// </summary>
		private void _StartUserCode()
		{
			#region #U User.StartUserCode
			
			
			try
			{
				
			}
			catch (Exception e)
			{
				// Any exception from code in this region is written as a Warning trace and
				// swallowed, so the load still returns normally.
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
			#endregion
		}

		/// <summary>
		/// Этот код вызывается при остановке скриптовой программы
		/// </summary>
		private void _StopUserCode()
		{
			#region #U User.StopUserCode
			
			
			try
			{
				
			}
			catch (Exception e)
			{
				// As in the start hook, a failure here is only traced, so _Stop still goes on to
				// unadvise the values.
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
			#endregion
		}

		/// <summary>
		/// Обработка сообщений об изменениях атрибутов
		/// </summary>
		/// <param name="sender">Атрибут, изменивший свое значение</param>
		public void OnAttributeChanged(BoundValue sender)
		{
			// A failure while reading inputs or writing Value8 is traced at Warning level and not
			// passed back to the notifying BoundValue.
			try
			{
				#region #U Main.OnAttributeChanged
				
				// The negated AND of negations equals Value OR Value1 OR ... OR Value7, and sender
				// is not consulted, because all inputs are reread on every notification. With only
				// Value3 true, !Value3 is false, the AND is false and the outer ! is true, so
				// Value8 becomes true. With all eight false, the AND is true and Value8 becomes
				// false.
				if(!(!Value && 
					!Value1 && 
        !Value2 && 
        !Value3 &&
        !Value4 && 
         !Value5 &&
         !Value6 &&
					!Value7))
                {
                    Value8 = true;
                }
                else
                {
                    // Writing false explicitly clears the output once the last true input drops,
                    // instead of leaving an earlier true in place.
                    Value8 = false;
                }
               
			
				#endregion
			}
			catch (Exception e)
			{
				Log.System.TraceData(TraceEventType.Warning, 0, e);
			}
		}
	}

}
