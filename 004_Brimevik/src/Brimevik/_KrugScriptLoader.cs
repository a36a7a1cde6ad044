/*
 * Flashes the shell's main window in a short burst each time a bound Boolean argument reports a
 * change. Load resolves the bound value by GUID, subscribes this object only when that argument is
 * a start-script argument with a binding, and creates a 300 ms timer. A change notification starts
 * the timer, and each tick marshals Flash onto the main frame's UI thread, which stops the timer
 * after three calls. Stop detaches the tick handler and then unsubscribes.
 */
using System;
using System.Windows.Forms;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Binding;
using Krug.Tools.ArchiveData.Core;
using Krug.Tools;
using Krug.Tools.Annotations;
using Krug.Tools.Scripting;
using Krug.ObjectModel;
using Krug.ObjectModel.Status;
using Krug.ObjectModel.Trend;
using Krug.ObjectModel.Resources;
using Krug.ObjectModel.Archives;
using Krug.ObjectModel.DataGroups;
using Krug.Tools.Binding.Path;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.ObjectModel.EventsJournalService;
using Krug.Tools.Logging;
using Krug.Tools.DRX;
using Krug.InterfaceProvider;

namespace Brimevik
{
	[Serializable]
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		private ScriptDescriptor Client;
		private ScriptModule Module;
		/// <summary>
		/// Null when the argument engine has no binding for the GUID; FlashProp then returns the
		/// AsBoolean of a fresh Boolean AttributeValue instead of reading a bound value.
		/// </summary>
		private BoundValue _FlashProp;
		public bool FlashProp
		{
            get { return _FlashProp == null ? new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean : _FlashProp.GetValue().AsBoolean; }
		}
		private System.Timers.Timer flashTimer;
		/// <summary>
		/// Counts Flash calls in the current burst; only Flash touches it, and Flash only runs on
		/// the UI thread.
		/// </summary>
		private int flashCount = 0;
        private delegate void InvokeDelegate();
        /// <summary>
        /// Invert flags follow flashCount parity: calls with counts 0, 1, 2 pass true, false, true,
        /// and the third call stops the timer and resets the count to 0 for the next burst.
        /// </summary>
        private void Flash()
        {
            FlashWindow(Krug.InterfaceProvider.Shell.Instance.MainFrame.Handle, flashCount % 2 == 0);
            ++flashCount;
            if (flashCount == 3)
            {
                flashTimer.Stop();
                flashCount = 0;
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed off the UI thread, so BeginInvoke queues Flash onto
        /// the main frame's thread rather than calling FlashWindow here.
        /// </summary>
        private void OnFlashTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            Krug.InterfaceProvider.Shell.Instance.MainFrame.BeginInvoke(new InvokeDelegate(Flash));
        }
        
        [System.Runtime.InteropServices.DllImport( "user32.dll" )]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Bool)]
        private static extern bool FlashWindow( System.IntPtr windowId, bool isInvert );
		/// <summary>
		/// Module and Client are set before any binding work, and the timer is created last in
		/// _StartUserCode, so it exists before a notification can call OnAttributeChanged.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			_FlashProp = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("234dadc9-df6c-4168-9cc2-8b6d69d280d7"));
			if( Module.ArgumentEngine.GetArgument(new Guid("234dadc9-df6c-4168-9cc2-8b6d69d280d7")).IsStartScript && _FlashProp != null)
				_FlashProp.Advise(this);
			_StartUserCode();
		}
		/// <summary>
		/// Repeats the load-time GUID and null checks, so Unadvise is only called when Advise was.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
			if( Module.ArgumentEngine.GetArgument(new Guid("234dadc9-df6c-4168-9cc2-8b6d69d280d7")).IsStartScript && _FlashProp != null)
				_FlashProp.Unadvise(this);
		}
		private void _StartUserCode()
		{
			try
			{
                // Not started here; the first change notification starts it, and it keeps ticking
                // until Flash stops it.
                flashTimer = new System.Timers.Timer(300);
                flashTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnFlashTimer);
			}
			catch(Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		private void _StopUserCode()
		{
			try
			{
                // A new delegate instance still removes the handler because delegate equality
                // compares target and method.
                flashTimer.Elapsed -= new System.Timers.ElapsedEventHandler(this.OnFlashTimer);
			}
			catch(Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
                flashTimer.Start();
			}
			catch(Exception ex)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
			}
		}
	}
}
