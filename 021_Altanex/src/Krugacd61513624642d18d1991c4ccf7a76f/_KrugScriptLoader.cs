/*
 * Plays a WAV file from the shared project items folder once a second while the bound boolean
 * Value is true. _KrugScriptLoad resolves Value, subscribes to it if its argument is
 * IsStartScript, and then sets up the timer's interval and Elapsed handler. Change notifications
 * start or stop the timer. Each timer tick builds the file path and calls winmm PlaySound
 * asynchronously. _Stop stops the timer, detaches the handler and unsubscribes.
 */
using System;
using System.Reflection;
using System.CodeDom.Compiler;
using System.IO;
using System.Runtime.InteropServices;
using System.Timers;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Binding;
using Krug.Tools.Collections;
using Krug.Tools.Math;
using Krug.Tools.Scripting;
using Krug.ObjectModel.ScriptManaging;
using ExternalScript;

namespace Krugacd61513624642d18d1991c4ccf7a76f
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{
		private ScriptDescriptor Client;
		private ScriptModule Module;
		private BoundValue _Value;

		/// <summary>
		/// Native winmm.dll entry point; the flags argument takes combinations of the SoundFlags
		/// values below.
		/// </summary>
		[DllImport("winmm.dll", SetLastError = true)]
		static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);

		public Boolean Value
		{
			get
			{
				if (_Value == null)
					return new AttributeValue(AttributeValue.TypeCode.Boolean).AsBoolean;
				else
					return _Value.GetValue().AsBoolean;
			}
		}

		/// <summary>
		/// Starts as "Sound.wav" but is replaced by "Pik.wav" each time Value turns true, before
		/// the timer starts.
		/// </summary>
		private String fileName = "Sound.wav";
		private System.Timers.Timer soundTimer = new System.Timers.Timer();

		/// <summary>
		/// Runs on a thread-pool thread for every Elapsed tick.
		/// </summary>
		void OnSoundTimer(object sender, ElapsedEventArgs e)
		{
			// The macro is expanded again on every tick, and the file name is appended to the
			// result.
			string path = PathMacroses.ProcessPathMacroses("%SharedProjectItems%");
			path = Path.Combine(path, fileName);
			// SND_FILENAME | SND_ASYNC equals 0x00020001. It treats the string as a path and
			// returns immediately, so a long clip does not hold the timer thread.
			PlaySound(path, UIntPtr.Zero, (uint)SoundFlags.SND_FILENAME | (uint)SoundFlags.SND_ASYNC);
		}

		public enum SoundFlags
		{
			SND_SYNC = 0x0000,  /* play synchronously (default) */
			SND_ASYNC = 0x0001,  /* play asynchronously */
			SND_NODEFAULT = 0x0002,  /* silence (!default) if sound not found */
			SND_MEMORY = 0x0004,  /* pszSound points to a memory file */
			SND_LOOP = 0x0008,  /* loop the sound until next sndPlaySound */
			SND_NOSTOP = 0x0010,  /* don't stop any currently playing sound */
			SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
			SND_ALIAS = 0x00010000, /* name is a registry alias */
			SND_ALIAS_ID = 0x00110000, /* alias is a predefined ID */
			SND_FILENAME = 0x00020000, /* name is file name */
			SND_RESOURCE = 0x00040004, /* name is resource name or atom */
		}

		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
			_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new System.Guid("4034feb0-b36f-4f00-be9b-ed889c234786"));

			if (Module.ArgumentEngine.GetArgument(new System.Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null)
				_Value.Advise(this);
			_StartUserCode();
		}

		public void _Stop()
		{
			_StopUserCode();
			if (Module.ArgumentEngine.GetArgument(new System.Guid("4034feb0-b36f-4f00-be9b-ed889c234786")).IsStartScript && _Value != null)
				_Value.Unadvise(this);
		}

		private void _StartUserCode()
		{
			try
			{
				// Interval is in milliseconds. With the default AutoReset, the timer fires every
				// second until it is stopped.
				soundTimer.Interval = 1000;
				soundTimer.Elapsed += new ElapsedEventHandler(OnSoundTimer);
			}
			catch (Exception e)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}

		private void _StopUserCode()
		{
			try
			{
				soundTimer.Stop();
				// Removing a new delegate for the same instance and method detaches the handler
				// that was added in _StartUserCode.
				soundTimer.Elapsed -= new ElapsedEventHandler(OnSoundTimer);
			}
			catch (Exception e)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}

		public void OnAttributeChanged(BoundValue sender)
		{
			try
			{
				if (Value)
				{
					fileName = "Pik.wav";
					// Starting a timer that is already running keeps it running, so repeated true
					// notifications do not add extra ticks.
					soundTimer.Start();
				}
				else
					soundTimer.Stop();
			}
			catch (Exception e)
			{
				Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
			}
		}
	}
}
