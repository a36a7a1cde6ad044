/*
 * Combines eight boolean script arguments into a single latched boolean output. On load the script
 * looks up nine bound values by fixed GUIDs. It subscribes to change notifications for each one
 * whose argument is flagged IsStartScript, then runs the start hook. Each notification re-reads
 * all eight inputs and, if any is true, writes true to the ninth value, Value8; nothing here ever
 * writes false back. On unload the stop hook runs first, and then the subscriptions are removed
 * under the same conditions that created them.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.Trends;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;

namespace Synetro
{
    /// <summary>
    /// Данный класс является контейнером для скрипта и не предназначен для редактирования.
    // </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {
        /// <summary>
        /// Экземпляр дескриптора обрабатываемого клиента
        /// </summary>
        private ScriptDescriptor Client;

        /// <summary>
        /// Экземпляр объекта модуля скрипта
        /// </summary>
        private ScriptModule Module;

        /// <summary>
        /// Значение аргумента с именем "Value"
        /// </summary>
        public bool Value
        {
            get
            {
                // An unbound argument (null _Value) yields the Boolean default of a newly built
                // AttributeValue instead of throwing, so OnAttributeChanged can read every input
                // even when some are not bound; Value1 to Value7 repeat this pattern.
                return _Value == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value.GetValue().AsBoolean;
            }
        }
        /// <summary>
        /// Assigned once in _KrugScriptLoad and stays null when the argument engine has no bound
        /// value for its GUID.
        /// </summary>
        private BoundValue _Value;

        /// <summary>
        /// Значение аргумента с именем "Value1"
        /// </summary>
        public bool Value1
        {
            get
            {
                return _Value1 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value1.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value1;

        /// <summary>
        /// Значение аргумента с именем "Value2"
        /// </summary>
        public bool Value2
        {
            get
            {
                return _Value2 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value2.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value2;

        /// <summary>
        /// Значение аргумента с именем "Value3"
        /// </summary>
        public bool Value3
        {
            get
            {
                return _Value3 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value3.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value3;

        /// <summary>
        /// Значение аргумента с именем "Value4"
        /// </summary>
        public bool Value4
        {
            get
            {
                return _Value4 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value4.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value4;

        /// <summary>
        /// Значение аргумента с именем "Value5"
        /// </summary>
        public bool Value5
        {
            get
            {
                return _Value5 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value5.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value5;

        /// <summary>
        /// Значение аргумента с именем "Value6"
        /// </summary>
        public bool Value6
        {
            get
            {
                return _Value6 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value6.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value6;

        /// <summary>
        /// Значение аргумента с именем "Value7"
        /// </summary>
        public bool Value7
        {
            get
            {
                return _Value7 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value7.GetValue().AsBoolean;
            }
        }
        private BoundValue _Value7;

        /// <summary>
        /// Значение аргумента с именем "Value8"
        /// </summary>
        public bool Value8
        {
            get
            {
                return _Value8 == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _Value8.GetValue().AsBoolean;
            }
            set
            {
                // The write goes through SetValue on the bound value; if _Value8 is null the
                // assignment is silently dropped and the output never changes.
                if (_Value8 != null) _Value8.SetValue(new AttributeValue(value));
            }
        }
        /// <summary>
        /// The only output of the script; its setter is the sole write path that OnAttributeChanged
        /// uses.
        /// </summary>
        private BoundValue _Value8;

        /// <summary>
        /// Метод загрузки скрипта, не подлежащий редактированию
        /// </summary>
        /// <param name="module">Экземпляр скриптового модуля</param>
        public void _KrugScriptLoad(ScriptModule module)
        {
            // Module must be assigned before _Stop runs, since _Stop dereferences it; calling
            // _Stop without a prior load throws NullReferenceException.
            Module = module;
            // The explicit cast throws InvalidCastException if the module's client is not a
            // ScriptDescriptor, which aborts the load before any subscription is made.
            Client = (ScriptDescriptor)module.Client;
            // Guid.ParseExact with format D accepts only the hyphenated 32-digit form; each GUID
            // here must match the one used for the same argument in _Stop, or the advise and
            // unadvise checks would refer to different arguments.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("730aa315-1eed-48b8-b56e-78c6bbeea804", "D"));
            _Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("41b817f7-6b84-4b17-9f4f-f3ac158fa247", "D"));
            _Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("5e06d470-7077-4bb8-8743-7cc77fe62338", "D"));
            _Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("21c5f32c-6007-422d-a439-529ca7cbf737", "D"));
            _Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("65e3b1d4-4a99-4e30-9745-e529486d4793", "D"));
            _Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("96fe2578-e951-444e-a145-d71a6e4fbc6f", "D"));
            _Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("882c862c-8e24-4c47-a0ed-a132ad9435db", "D"));
            _Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("b8aa3e72-4629-4c20-9bb2-102acbb7e30f", "D"));
            _Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(Guid.ParseExact("a8301470-5fe8-4c69-b69a-3f084164b040", "D"));
            // Subscriptions start only after all nine bound values are fetched, so a notification
            // arriving during setup finds every field already assigned; a value is advised only
            // when its argument is flagged IsStartScript and the value is bound.
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("730aa315-1eed-48b8-b56e-78c6bbeea804", "D")).IsStartScript && _Value != null) _Value.Advise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("41b817f7-6b84-4b17-9f4f-f3ac158fa247", "D")).IsStartScript && _Value1 != null) _Value1.Advise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("5e06d470-7077-4bb8-8743-7cc77fe62338", "D")).IsStartScript && _Value2 != null) _Value2.Advise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("21c5f32c-6007-422d-a439-529ca7cbf737", "D")).IsStartScript && _Value3 != null) _Value3.Advise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("65e3b1d4-4a99-4e30-9745-e529486d4793", "D")).IsStartScript && _Value4 != null) _Value4.Advise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("96fe2578-e951-444e-a145-d71a6e4fbc6f", "D")).IsStartScript && _Value5 != null) _Value5.Advise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("882c862c-8e24-4c47-a0ed-a132ad9435db", "D")).IsStartScript && _Value6 != null) _Value6.Advise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("b8aa3e72-4629-4c20-9bb2-102acbb7e30f", "D")).IsStartScript && _Value7 != null) _Value7.Advise(this);
            // Value8 is advised too when flagged, so the script's own write to it can raise
            // another OnAttributeChanged; that pass re-evaluates the same inputs and at most
            // writes true again.
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("a8301470-5fe8-4c69-b69a-3f084164b040", "D")).IsStartScript && _Value8 != null) _Value8.Advise(this);
            // The start hook runs after the subscriptions are in place; its try block is empty, so
            // loading does nothing further.
            _StartUserCode();
        }

        /// <summary>
        /// Метод вызывается при выгрузке скрипта, не подлежащий редактированию
        /// </summary>
        public void _Stop()
        {
            // The stop hook runs before unsubscribing, so notifications can still arrive while it
            // executes.
            _StopUserCode();
            // Each unadvise repeats the exact condition of its matching advise, so only values
            // that were subscribed get unsubscribed, provided IsStartScript has not changed since
            // load.
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("730aa315-1eed-48b8-b56e-78c6bbeea804", "D")).IsStartScript && _Value != null) _Value.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("41b817f7-6b84-4b17-9f4f-f3ac158fa247", "D")).IsStartScript && _Value1 != null) _Value1.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("5e06d470-7077-4bb8-8743-7cc77fe62338", "D")).IsStartScript && _Value2 != null) _Value2.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("21c5f32c-6007-422d-a439-529ca7cbf737", "D")).IsStartScript && _Value3 != null) _Value3.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("65e3b1d4-4a99-4e30-9745-e529486d4793", "D")).IsStartScript && _Value4 != null) _Value4.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("96fe2578-e951-444e-a145-d71a6e4fbc6f", "D")).IsStartScript && _Value5 != null) _Value5.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("882c862c-8e24-4c47-a0ed-a132ad9435db", "D")).IsStartScript && _Value6 != null) _Value6.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("b8aa3e72-4629-4c20-9bb2-102acbb7e30f", "D")).IsStartScript && _Value7 != null) _Value7.Unadvise(this);
            if (Module.ArgumentEngine.GetArgument(Guid.ParseExact("a8301470-5fe8-4c69-b69a-3f084164b040", "D")).IsStartScript && _Value8 != null) _Value8.Unadvise(this);
        }

        /// <summary>
        /// Empty start hook; an exception thrown by code placed in its try block is logged as a
        /// warning and not rethrown, so it cannot abort _KrugScriptLoad.
        /// </summary>
        private void _StartUserCode()
        {
            try
            {

            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        /// <summary>
        /// Empty stop hook with the same logging; an exception here is swallowed, so _Stop still
        /// goes on to unsubscribe.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {

            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        #region IValueChangedCallback Members

        /// <summary>
        /// Ignores which value raised the change and recomputes the result from all eight inputs
        /// every time.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // Short-circuit OR stops at the first true input, so later getters are not read;
                // for example, Value false and Value1 true gives true after two reads.
                if (this.Value || this.Value1 || this.Value2 || this.Value3 || this.Value4 || this.Value5 || this.Value6 || this.Value7)                
                {                    
                    // When all inputs are false nothing is written, so Value8 keeps whatever it
                    // held, including a true set by an earlier notification.
                    this.Value8 = true;
                }
            }
            catch (Exception e)
            {
                // Failures while reading or writing bound values are traced as warnings with event
                // id 0 and swallowed, so the notifier never sees the exception.
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        #endregion
    }
}
