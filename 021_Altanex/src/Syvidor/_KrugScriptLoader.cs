using System;
using System.Windows.Forms;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Metadata;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.Shell;
using System.Threading;
using Krug.ObjectModel.AlarmServiceInterfaces;
using System.Diagnostics;
using Krug.ObjectModel.Trends;
using Krug.ObjectModel.Alarms;
using Krug.ObjectModel.AlarmAggregation;

using Krug.Tools.GED;
using Krug.Tools.Logging;
using Krug.Tools.Math;
using Krug.Tools.Recipes;
using Krug.Tools.Scripting.Library;
using Krug.Tools.TagQueries;
using Krug.Tools.Timers;
using Krug.Tools.DateTimeExtended;
using Krug.ObjectModel.ScriptManaging;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;
using System.Timers;

namespace Syvidor
{   			
    /// <summary>
    /// Script that replays a sound file once a second while the bound Value is true; the timer is
    /// created with the instance and only started or stopped from value changes.
    /// </summary>
    public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
    {   		
		///<summary>
		///Флаги воспроизведения звука
		///</summary>
		public enum SoundFlags
		{
			///<summary>
			///play synchronously (default)
			///</summary>
			SND_SYNC      = 0x0000,  
        
			///<summary>
			///play asynchronously
			///</summary>
			SND_ASYNC     = 0x0001,  
    
			///<summary>
			///silence (!default) if sound not found
			///</summary>
			SND_NODEFAULT = 0x0002,  
    
			///<summary>
			///pszSound points to a memory file
			///</summary>
			SND_MEMORY    = 0x0004,  
    
			///<summary>
			///loop the sound until next sndPlaySound
			///</summary>
			SND_LOOP      = 0x0008,  
    
			///<summary>
			///Don’t stop any currently playing sound
			///</summary>
			SND_NOSTOP    = 0x0010,  
        
			///<summary>
			///don’t wait if the driver is busy
			///</summary>
			SND_NOWAIT    = 0x00002000, 
        
			///<summary>
			///name is a registry alias
			///</summary>
			SND_ALIAS     = 0x00010000, 
        
			///<summary>
			///alias is a predefined ID
			///</summary>
			SND_ALIAS_ID  = 0x00110000, 

			///<summary>
			///name is file name
			///</summary>
			SND_FILENAME  = 0x00020000, 

			///<summary>
			///name is resource name or atom
			///</summary>
			SND_RESOURCE  = 0x00040004, 
		}
		
		/// <summary>
		/// Windows Multimedia PlaySound; returns false when the sound cannot be played, and that
		/// result is ignored here.
		/// </summary>
		[DllImport ("winmm.dll",
		EntryPoint="PlaySound",
		SetLastError= true)]
		static extern bool PlaySound(
		   string pszSound, //Sound name
		   UIntPtr hmod,      //Handle of the executable file
		   uint fdwSound    //Sound flags
		   ) ;
		    
	 
        ScriptDescriptor Client;
        ScriptModule Module;

    	#region GENERATED CODE
        BoundValue _Value;
        ///<summary>
        ///Значение, при котором звучит колокольчик
        ///</summary>
        public  bool Value
        {
            get
            {
               // With no bound argument the property yields the default of a fresh Boolean
               // AttributeValue instead of throwing.
               if (_Value == null)
               {
                   return (new AttributeValue(AttributeValue.TypeCode.Boolean)).AsBoolean;
               }
               return _Value.GetValue().AsBoolean;
            }
        }


        public void _KrugScriptLoad(ScriptModule module)
        {
            Module = module;
            Client = (ScriptDescriptor)module.Client;        
        	    // The same Guid must be used here, in the IsStartScript check and in _Stop, or
        	    // Advise and Unadvise will not match.
        	    _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786"));
        
        	    // Only start-script arguments are advised, so OnAttributeChanged fires just for
        	    // those; a null bound value is never advised.
        	    if (Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript &&
        	        _Value != null)
        		    _Value.Advise(this);
          
            // The handler is attached after Advise, so a change arriving in between can start a
            // timer that has no handler yet.
            _StartUserCode();
        }

        public void _Stop()
        {
            _StopUserCode();
            // Unadvise mirrors the condition used in load so a callback that was never registered
            // is not removed.
            if (Module.ArgumentEngine.GetArgument(new Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript &&
                _Value != null)
                _Value.Unadvise(this);
        }
        #endregion

        //Пользовательский код
        String fileName = "Sound.wav";
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not on the thread that calls
        /// Start.
        /// </summary>
        System.Timers.Timer soundTimer = new System.Timers.Timer();
        private void _StartUserCode()
        {
            try
            {
                // 1000 ms between replays; AutoReset stays at its default, so ticks repeat until
                // Stop.
                soundTimer.Interval = 1000;
                // Subscribed once per load; _StopUserCode removes it, so a reload does not double
                // the handler.
                soundTimer.Elapsed += new ElapsedEventHandler(OnSoundTimer);
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        private void _StopUserCode()
        {
            try
            {
                // Stop comes before detaching so no new tick is raised against a half-torn-down
                // script.
                soundTimer.Stop();
                // A fresh delegate over the same method and target compares equal, so this removes
                // the one added at start.
                soundTimer.Elapsed -= new ElapsedEventHandler(OnSoundTimer);
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }

        //Событие при изменении значения Value
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // Every true notification restarts the timer; the first sound comes only after one
                // full interval.
                if (Value)
                {
                	// Once set, the file name stays the changed one for the rest of the instance,
                	// including later activations.
                	fileName = "Pik.wav";
                    soundTimer.Start();
                }
                else
                {
                	// Stop only prevents further ticks; an asynchronous sound already started
                	// keeps playing to its end.
                	soundTimer.Stop();
                }
            }
            catch (Exception e)
            {
                Log.System.TraceData(TraceEventType.Warning, 0, e);
            }
        }
    	                
        private void OnSoundTimer(object sender, ElapsedEventArgs e)
        {			
			// The macro is resolved on every tick, so a changed shared folder is picked up without
			// reload.
			string fullFileName = PathMacroses.ProcessPathMacroses(@"%SharedProjectItems%");
        	fullFileName = Path.Combine(fullFileName, fileName);
			// SND_ASYNC returns at once; a new call cuts off a sound still playing from the
			// previous tick.
			PlaySound(fullFileName, UIntPtr.Zero, (uint)(SoundFlags.SND_FILENAME | SoundFlags.SND_ASYNC));
		}	
    }       		 		
}
