/*
 * Plays a sound file once a second while a Boolean argument is true. _KrugScriptLoad resolves the
 * bound value and subscribes to it when it is flagged IsStartScript. _StartUserCode then sets up a
 * one-second System.Timers.Timer and hooks OnSoundTimer to it without starting it.
 * OnAttributeChanged starts the timer when Value reads true and stops it otherwise. Each tick
 * resolves the shared project items folder and plays fileName from it asynchronously through winmm
 * PlaySound. _Stop stops and unhooks the timer before removing the subscription.
 */
#define TRACE
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml.Serialization;
using System.Xml.XPath;
using Krug.ObjectModel;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.ObjectModel.Metadata.Attributes;
using Krug.ObjectModel.Metadata.Classes;
using Krug.ObjectModel.Myproject;
using Krug.ObjectModel.Palettes;
using Krug.ObjectModel.Projects;
using Krug.ObjectModel.Projects.ComplexElements;
using Krug.ObjectModel.Projects.CustomContainers;
using Krug.ObjectModel.Projects.CustomElements;
using Krug.ObjectModel.Projects.DAEntries;
using Krug.ObjectModel.Projects.Singletons;
using Krug.ObjectModel.ScriptManaging;
using Krug.ObjectModel.SWTagging;
using Krug.Tools;
using Krug.Tools.Barracuda;
using Krug.Tools.Binding;
using Krug.Tools.Collections;
using Krug.Tools.CryptoHelper;
using Krug.Tools.Hostname;
using Krug.Tools.IOClient;
using Krug.Tools.IOClient.Tasks;
using Krug.Tools.Layouts;
using Krug.Tools.Logging;
using Krug.Tools.Logging.Configuration;
using Krug.Tools.Lua;
using Krug.Tools.Procedures;
using Krug.Tools.Properties;
using Krug.Tools.Resources;
using Krug.Tools.RunTime;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.StandardScripts;
using Krug.Tools.SyncActions;
using Krug.Tools.Unity;
using Krug.Tools.Unity.Actions;
using Krug.Tools.Unity.Dialogs;
using Krug.Tools.Unity.Exceptions;
using Krug.Tools.Unity.Notifications;
using Krug.Tools.Security;
using Krug.Tools.Smtp;
using Krug.Tools.Comparer;
using Krug.Tools.Autofac;
using Krug.Tools.FileHelper;
using Krug.Tools.Converters;
using Krug.Tools.DateExtractor;
using Krug.Tools.Ftp;
using Krug.Tools.ProjectItemsCode;
using Krug.Tools.ProjectItemsCode.CSharpCode;
using Krug.Tools.ProjectItemsCode.FSharpCode;
using Krug.Tools.ProjectItemsCode.IntPascalCode;
using Krug.Tools.ProjectItemsCode.VisualBasicCode;
using Krug.Tools.Remoting;
using System.Timers;

namespace Wellerio
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{			
		#region Declare and init dependences
             private ScriptDescriptor Client;
		     private ScriptModule Module;
			
		#endregion		
        #region DLL imports
        /// <summary>
        /// Flag values passed to PlaySound; only SND_FILENAME and SND_ASYNC are combined in this
        /// class.
        /// </summary>
        public enum SoundFlags : int
        {
            SND_SYNC = 0x0000,  // play synchronously (default)
            SND_ASYNC = 0x0001,  // play asynchronously
            SND_NODEFAULT = 0x0002,  // silence (!default) if sound not found
            SND_MEMORY = 0x0004,  // pszSound points to a memory file
            SND_LOOP = 0x0008,  // loop the sound until next sndPlaySound
            SND_NOSTOP = 0x0010,  // don't stop any currently playing sound
            SND_NOWAIT = 0x00002000, // don't wait if the driver is busy
            SND_ALIAS = 0x00010000, // name is a registry alias
            SND_ALIAS_ID = 0x00110000, // alias is a predefined ID
            SND_FILENAME = 0x00020000, // name is file name
            SND_RESOURCE = 0x00040004  // name is resource name or atom
        }
        /// <summary>
        /// Win32 PlaySound imported from winmm.dll. hmod is passed as zero because the sound is
        /// named by a file path, not a module resource.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "PlaySound", SetLastError = true)]
        private static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);


         #endregion
		public System.Boolean Value
		{
			get { return (_Value == null) ? new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean : _Value.GetValue().AsBoolean; }
		}
		private BoundValue _Value;
        /// <summary>
        /// Name of the file played on each tick. The first time Value reads true it becomes
        /// "Pik.wav", and nothing in this class sets it back.
        /// </summary>
        private string fileName = "Sound.wav";
        /// <summary>
        /// Created together with the instance; it does not run until OnAttributeChanged calls
        /// Start.
        /// </summary>
        private System.Timers.Timer soundTimer = new System.Timers.Timer();



        /// <summary>
        /// Runs on a thread-pool thread for each Elapsed event. The %SharedProjectItems% macro is
        /// expanded again on every tick. SND_ASYNC makes PlaySound return at once, so a tick does
        /// not wait for the sound to finish.
        /// </summary>
        private void OnSoundTimer(Object sender, ElapsedEventArgs e)
        {
            string p = PathMacroses.ProcessPathMacroses("%SharedProjectItems%");
            p = Path.Combine(p, fileName);
            PlaySound(p, (UIntPtr)0, (uint)SoundFlags.SND_FILENAME | (uint)SoundFlags.SND_ASYNC);
        }

		#region Script entry points
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
				
             _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786"));
             if ( Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null ) 
                 _Value.Advise( this );
			_StartUserCode();
		}
				
		public void _Stop()
		{
			_StopUserCode();
             if ( Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null ) 
                 _Value.Unadvise( this );
		}
		#endregion
		
		
		
		#region User script code
		/// <summary>
		/// Start user script code
		/// </summary>
		private void _StartUserCode()
		{            
            try
            {
                // Interval is in milliseconds, so 1000 gives one tick per second. AutoReset keeps
                // its default of true, so the timer keeps firing until Stop is called.
                soundTimer.Interval = 1000;
                // Only the handler is attached here; the timer stays stopped until Value turns
                // true.
                soundTimer.Elapsed += new ElapsedEventHandler(OnSoundTimer);
            }
            catch(Exception ex)
            {
                Log.System.TraceData(TraceEventType.Warning, 0 , ex);
            }
        }

		/// <summary>
		/// Stop user script code
		/// </summary>
		private void  _StopUserCode()
		{
			try
			{
                // Stop ends further Elapsed events, though a tick already running on another
                // thread may still finish afterwards.
                soundTimer.Stop();
                // A new delegate for the same instance method compares equal to the one added
                // earlier, so this removes the handler attached at start.
                soundTimer.Elapsed -= new ElapsedEventHandler(OnSoundTimer);
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0 , ex);
			}			
		}
		#endregion
		
		#region BoundValue callback methods

        /// <summary>
        /// The sender is ignored and Value is read again. Example: if Value is true, Start is
        /// called, and a timer that is already running keeps running; if Value is false, the timer
        /// stops. The first sound plays one second after Start, because the timer fires only after
        /// its interval.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                if (Value)
                {
                    fileName = "Pik.wav";
                    soundTimer.Start();
                }
                else
                    soundTimer.Stop();
            }
            catch (Exception ex)
            {
                // Exceptions are logged as warnings and not rethrown to the notifying host.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
		#endregion
	}
}
