#define TRACE
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;
using Ralvatix.ObjectModel;
using Ralvatix.ObjectModel.AlarmServiceInterfaces;
using Ralvatix.ObjectModel.Metadata.Attributes;
using Ralvatix.ObjectModel.Metadata.Classes;
using Ralvatix.ObjectModel.Myproject;
using Ralvatix.ObjectModel.Palettes;
using Ralvatix.ObjectModel.Projects;
using Ralvatix.ObjectModel.Projects.ComplexElements;
using Ralvatix.ObjectModel.Projects.CustomContainers;
using Ralvatix.ObjectModel.Projects.CustomElements;
using Ralvatix.ObjectModel.Projects.DAEntries;
using Ralvatix.ObjectModel.Projects.Singletons;
using Ralvatix.ObjectModel.ScriptManaging;
using Ralvatix.ObjectModel.SWTagging;
using Ralvatix.Tools;
using Ralvatix.Tools.Barracuda;
using Ralvatix.Tools.Binding;
using Ralvatix.Tools.Collections;
using Ralvatix.Tools.CryptoHelper;
using Ralvatix.Tools.Hostname;
using Ralvatix.Tools.IOClient;
using Ralvatix.Tools.IOClient.Tasks;
using Ralvatix.Tools.Layouts;
using Ralvatix.Tools.Logging;
using Ralvatix.Tools.Logging.Configuration;
using Ralvatix.Tools.Lua;
using Ralvatix.Tools.Procedures;
using Ralvatix.Tools.Properties;
using Ralvatix.Tools.Resources;
using Ralvatix.Tools.RunTime;
using Ralvatix.Tools.Scripting;
using Ralvatix.Tools.Scripting.Arguments;
using Ralvatix.Tools.Scripting.StandardScripts;
using Ralvatix.Tools.SyncActions;
using Ralvatix.Tools.Unity;
using Ralvatix.Tools.Unity.Actions;
using Ralvatix.Tools.Unity.Dialogs;
using Ralvatix.Tools.Unity.Exceptions;
using Ralvatix.Tools.Unity.Notifications;
using Ralvatix.Tools.Security;
using Ralvatix.Tools.Smtp;
using Ralvatix.Tools.Comparer;
using Ralvatix.Tools.Autofac;
using Ralvatix.Tools.FileHelper;
using Ralvatix.Tools.Converters;
using Ralvatix.Tools.DateExtractor;
using Ralvatix.Tools.Ftp;
using Ralvatix.Tools.ProjectItemsCode;
using Ralvatix.Tools.ProjectItemsCode.CSharpCode;
using Ralvatix.Tools.ProjectItemsCode.FSharpCode;
using Ralvatix.Tools.ProjectItemsCode.IntPascalCode;
using Ralvatix.Tools.ProjectItemsCode.VisualBasicCode;
using Ralvatix.Tools.Remoting;

namespace Evranor
{
	/// <summary>
	/// Script that sends an alarm event each time Value or Name changes. Which event is sent
	/// depends on the current Value.
	/// </summary>
	public sealed class _RalvatixScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{			
		#region Declare and init dependences
             private ScriptDescriptor Client;
		     private ScriptModule Module;
			
		#endregion		
				
		public System.String Name
		{
			// An unbound Name reads as the default of a new STRING AttributeValue, and that
			// default is what gets passed as the event source.
			get { return (_Name == null) ? new AttributeValue( AttributeValue.TypeCode.STRING ).AsString : _Name.GetValue().AsString; }
			set { if( _Name != null ) _Name.SetValue( new AttributeValue( value ) ); }
		}
		private BoundValue _Name;
		public System.Boolean Value
		{
			get { return (_Value == null) ? new AttributeValue( AttributeValue.TypeCode.BOOL ).AsBoolean : _Value.GetValue().AsBoolean; }
		}
		private BoundValue _Value;


        #region Script entry points
		public void _RalvatixScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
				
             // Name is resolved before Value so both are bound before any subscription fires.
             _Name = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("825d6112-6e72-4c40-b499-7992d1efc002"));
             _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("389a5d67-96b0-4a46-8bb6-b23d3b3577b4"));
             // Name is subscribed too. Renaming while the script runs calls the handler and sends
             // another event for the current Value.
             if ( Module.ArgumentEngine.GetArgument(new Guid("825d6112-6e72-4c40-b499-7992d1efc002")).IsStartScript && _Name != null ) 
                 _Name.Advise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("389a5d67-96b0-4a46-8bb6-b23d3b3577b4")).IsStartScript && _Value != null ) 
                 _Value.Advise( this );
			_StartUserCode();
		}
				
		public void _Stop()
		{
			_StopUserCode();
             if ( Module.ArgumentEngine.GetArgument(new Guid("825d6112-6e72-4c40-b499-7992d1efc002")).IsStartScript && _Name != null ) 
                 _Name.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("389a5d67-96b0-4a46-8bb6-b23d3b3577b4")).IsStartScript && _Value != null ) 
                 _Value.Unadvise( this );
		}
		#endregion
		
		
		
		#region User script code
		/// <summary>
		/// Start user script code
		/// </summary>
		private void  _StartUserCode()
		{
			try
			{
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
			}
			catch(Exception ex)
			{
				Log.System.TraceData(TraceEventType.Warning, 0 , ex);
			}			
		}
		#endregion
		
		#region BoundValue callback methods

        /// <summary>
        /// The sender is ignored, so any subscribed change sends exactly one event.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                // Value true sends event code 19, and false sends event code 20. Both use the
                // current Name and an empty third argument.
                if (Value)
                {
                    AlarmServiceHelper.SendEvent(Client,Name,"",19);
                }
                else
                {
                    AlarmServiceHelper.SendEvent(Client, Name, "", 20);
                }
            }
            catch (Exception ex)
            {
                // A failed send is logged as a warning and swallowed. No retry follows.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
		#endregion
	}
}
