/*
 * Turns changes of a Boolean argument into alarm-service events. When a subscribed argument
 * changes, it sends one event for Client, named by the current Name string, with code 19 if Value
 * reads true and 20 if it reads false. _KrugScriptLoad resolves the two bound values by GUID and
 * subscribes to those flagged IsStartScript. _Stop runs the empty stop hook and then removes the
 * same subscriptions. Name and Value are read through properties at the moment of each event, so
 * no state is kept between calls.
 */
#define TRACE
using System;
using System.Diagnostics;
using System.Windows.Forms;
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

namespace Evranor
{
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{			
		#region Declare and init dependences
             private ScriptDescriptor Client;
		     private ScriptModule Module;
			
		#endregion		
				
		/// <summary>
		/// Reads and writes the bound string on every access. Without a bound value, the getter
		/// gives the default of a new String AttributeValue and the setter does nothing. Nothing in
		/// this class assigns Name.
		/// </summary>
		public System.String Name
		{
			get { return (_Name == null) ? new AttributeValue( AttributeValue.TypeCode.String ).AsString : _Name.GetValue().AsString; }
			set { if( _Name != null ) _Name.SetValue( new AttributeValue( value ) ); }
		}
		private BoundValue _Name;
		public System.Boolean Value
		{
			get { return (_Value == null) ? new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean : _Value.GetValue().AsBoolean; }
		}
		private BoundValue _Value;


        #region Script entry points
		/// <summary>
		/// Host entry point. Client must be stored here before OnAttributeChanged can send events,
		/// because each event call passes it.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
				
             _Name = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("825d6112-6e72-4c40-b499-7992d1efc002"));
             _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("389a5d67-96b0-4a46-8bb6-b23d3b3577b4"));
             // Name is also subscribed when flagged IsStartScript, so a change to the name alone
             // also sends an event, with the code chosen by the current Value.
             if ( Module.ArgumentEngine.GetArgument(new Guid("825d6112-6e72-4c40-b499-7992d1efc002")).IsStartScript && _Name != null ) 
                 _Name.Advise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("389a5d67-96b0-4a46-8bb6-b23d3b3577b4")).IsStartScript && _Value != null ) 
                 _Value.Advise( this );
			_StartUserCode();
		}
				
		/// <summary>
		/// Unadvise runs under the same conditions as the load, so each subscription made there is
		/// removed. Module must already be set.
		/// </summary>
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
        /// Sends one event per notification, whatever the sender, so repeated notifications while
        /// Value stays true send code 19 again. Example: with Value true and Name "Pump", the call
        /// is SendEvent(Client, "Pump", "", 19).
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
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
                // Errors from reading the values or from SendEvent are logged as warnings and are
                // not passed back to the notifying caller.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
		#endregion
	}
}
