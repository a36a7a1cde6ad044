/*
 * Keeps a ninth Boolean argument equal to the NOR of eight others. After any subscribed change,
 * Value8 becomes true when Value through Value7 all read false, and false as soon as any of them
 * reads true. The host first calls _KrugScriptLoad, which stores the module, looks up one
 * BoundValue per argument GUID and subscribes this object to those flagged IsStartScript. _Stop
 * later runs the empty stop hook and removes the same subscriptions. No result is cached; every
 * callback rereads all eight inputs through the properties.
 */
#define TRACE
using System;
using System.Diagnostics;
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
#pragma warning disable 169
           
namespace Pelbefen
{		
	/// <summary>
	/// Being a MarshalByRefObject lets the host call this instance by reference across an
	/// application domain boundary. The host uses _KrugScriptLoad, _Stop and OnAttributeChanged.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{			
		#region Declare and init dependences
            /// <summary>
            /// Assigned only in _KrugScriptLoad. _Stop dereferences Module, so calling it without a
            /// prior load throws. Client is stored but not read in this class.
            /// </summary>
            private ScriptDescriptor Client;
		    private ScriptModule Module;
			
			#endregion			
		/// <summary>
		/// No caching: every read asks the bound value again. If GetBoundValue found nothing, the
		/// getter falls back to the AsBoolean of a new Boolean AttributeValue, the type's default,
		/// so a missing input counts as that default in the NOR.
		/// </summary>
		public Boolean Value
		{
			get { return (_Value == null) ? new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean : _Value.GetValue().AsBoolean; }
		}
		private BoundValue _Value;
		public Boolean Value1
		{
			get { return (_Value1 == null) ? new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean : _Value1.GetValue().AsBoolean; }
		}
		private BoundValue _Value1;
		public Boolean Value2
		{
			get { return (_Value2 == null) ? new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean : _Value2.GetValue().AsBoolean; }
		}
		private BoundValue _Value2;
		public Boolean Value3
		{
			get { return (_Value3 == null) ? new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean : _Value3.GetValue().AsBoolean; }
		}
		private BoundValue _Value3;
		public Boolean Value4
		{
			get { return (_Value4 == null) ? new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean : _Value4.GetValue().AsBoolean; }
		}
		private BoundValue _Value4;
		public Boolean Value5
		{
			get { return (_Value5 == null) ? new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean : _Value5.GetValue().AsBoolean; }
		}
		private BoundValue _Value5;
		public Boolean Value6
		{
			get { return (_Value6 == null) ? new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean : _Value6.GetValue().AsBoolean; }
		}
		private BoundValue _Value6;
		public Boolean Value7
		{
			get { return (_Value7 == null) ? new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean : _Value7.GetValue().AsBoolean; }
		}
		private BoundValue _Value7;
		/// <summary>
		/// The output of the NOR. Writes go through a new AttributeValue built from the bool. They
		/// are dropped without error if the bound value is null, so a missing output makes the
		/// callback do nothing instead of failing.
		/// </summary>
		public Boolean Value8
		{
			get { return (_Value8 == null) ? new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean : _Value8.GetValue().AsBoolean; }
			set { if( _Value8 != null ) _Value8.SetValue( new AttributeValue( value ) ); }
		}
		private BoundValue _Value8;

		#region Script entry points
		/// <summary>
		/// Host entry point. If the module's ArgumentEngine is not an
		/// ArgumentEngineWithBoundValues, the casts below throw InvalidCastException, and this
		/// method exits before any subscription is made.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
				
             // All nine lookups happen before any subscription, so every callback sees all fields
             // already set.
             _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("6057e1bb-d6ac-4647-b54c-e3d06082a8e2"));
             _Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("40785fd4-316e-4268-a80d-1d9aa2ae90e1"));
             _Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("62091754-feba-490f-a7bf-8fa935479e76"));
             _Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("17dd5135-7e8f-4d76-90c0-01fefc7ac856"));
             _Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("4642cfe9-e403-4f23-9e82-b593bacf1480"));
             _Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("3666b532-435e-47a7-a7a8-82a709e852e3"));
             _Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("20514759-85aa-4154-a4e1-33bff7e88821"));
             _Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("5712591b-158e-449b-be05-edca01aea6e3"));
             _Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("61ae1e3b-419e-4e16-9b01-72cf21b3746a"));
             // A value is subscribed only when its argument is flagged IsStartScript and its bound
             // value exists. A change to an unsubscribed input updates nothing until some
             // subscribed input changes.
             if ( Module.ArgumentEngine.GetArgument(new Guid("6057e1bb-d6ac-4647-b54c-e3d06082a8e2")).IsStartScript && _Value != null ) 
                 _Value.Advise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("40785fd4-316e-4268-a80d-1d9aa2ae90e1")).IsStartScript && _Value1 != null ) 
                 _Value1.Advise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("62091754-feba-490f-a7bf-8fa935479e76")).IsStartScript && _Value2 != null ) 
                 _Value2.Advise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("17dd5135-7e8f-4d76-90c0-01fefc7ac856")).IsStartScript && _Value3 != null ) 
                 _Value3.Advise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("4642cfe9-e403-4f23-9e82-b593bacf1480")).IsStartScript && _Value4 != null ) 
                 _Value4.Advise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("3666b532-435e-47a7-a7a8-82a709e852e3")).IsStartScript && _Value5 != null ) 
                 _Value5.Advise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("20514759-85aa-4154-a4e1-33bff7e88821")).IsStartScript && _Value6 != null ) 
                 _Value6.Advise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("5712591b-158e-449b-be05-edca01aea6e3")).IsStartScript && _Value7 != null ) 
                 _Value7.Advise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("61ae1e3b-419e-4e16-9b01-72cf21b3746a")).IsStartScript && _Value8 != null ) 
                 _Value8.Advise( this );
			// Runs after the subscriptions are in place; the hook itself is empty.
			_StartUserCode();
		}
				
		/// <summary>
		/// The checks mirror those in _KrugScriptLoad so that each subscription made there is
		/// removed; editing one list means editing the other in the same way.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
             if ( Module.ArgumentEngine.GetArgument(new Guid("6057e1bb-d6ac-4647-b54c-e3d06082a8e2")).IsStartScript && _Value != null ) 
                 _Value.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("40785fd4-316e-4268-a80d-1d9aa2ae90e1")).IsStartScript && _Value1 != null ) 
                 _Value1.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("62091754-feba-490f-a7bf-8fa935479e76")).IsStartScript && _Value2 != null ) 
                 _Value2.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("17dd5135-7e8f-4d76-90c0-01fefc7ac856")).IsStartScript && _Value3 != null ) 
                 _Value3.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("4642cfe9-e403-4f23-9e82-b593bacf1480")).IsStartScript && _Value4 != null ) 
                 _Value4.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("3666b532-435e-47a7-a7a8-82a709e852e3")).IsStartScript && _Value5 != null ) 
                 _Value5.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("20514759-85aa-4154-a4e1-33bff7e88821")).IsStartScript && _Value6 != null ) 
                 _Value6.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("5712591b-158e-449b-be05-edca01aea6e3")).IsStartScript && _Value7 != null ) 
                 _Value7.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("61ae1e3b-419e-4e16-9b01-72cf21b3746a")).IsStartScript && _Value8 != null ) 
                 _Value8.Unadvise( this );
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
			}
			catch(Exception ex)
			{
				// Exceptions from the start hook are traced as warnings with id 0 and swallowed.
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
        /// Recomputes the output from scratch on every notification, whatever the sender. Example:
        /// if all eight inputs are false, Value8 is set to true; if Value5 is true and the rest are
        /// false, Value8 is set to false. Value8 is not an input to its own condition, so if
        /// writing it raises another notification, the same value is simply written again.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {
                if (!Value && !Value1 && !Value2 && !Value3 && !Value4 && !Value5 && !Value6 && !Value7)
                {
                    Value8 = true;
                }
                else
                 Value8 =false;
            }
            catch (Exception ex)
            {
                // A read or write failure is logged as a warning and kept from reaching the
                // notifying host.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }
		#endregion
	}
}
