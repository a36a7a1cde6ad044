/*
 * Watches eight Boolean arguments of a script module and drives a ninth: whenever a subscribed
 * argument changes and the first eight all read false, it writes true to the ninth. The host calls
 * _KrugScriptLoad first, which stores the module, resolves one BoundValue per argument GUID and
 * subscribes this object to the arguments flagged IsStartScript. _Stop later removes the same
 * subscriptions under the same checks. OnAttributeChanged ignores which value changed and rereads
 * all of them through the properties. TRACE is defined so that trace-conditional calls in this
 * file are compiled in.
 */
#define TRACE
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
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

namespace Brisafen
{
	/// <summary>
	/// As a MarshalByRefObject the instance can be called by reference from another application
	/// domain. The host drives it through _KrugScriptLoad, _Stop and OnAttributeChanged.
	/// </summary>
	public sealed class _KrugScriptLoader : MarshalByRefObject, IValueChangedCallback, IStandartScript
	{			
		#region Declare and init dependences
			     /// <summary>
			     /// Both fields are assigned only in _KrugScriptLoad. _Stop dereferences Module, so
			     /// calling it without a prior load throws NullReferenceException. Client is stored
			     /// but is not read anywhere in this class.
			     /// </summary>
			     private ScriptDescriptor Client;
		     private ScriptModule Module;
			
		#endregion	
				
		/// <summary>
		/// Every read goes back to the bound value; nothing is cached. If no bound value was found
		/// for the GUID, the getter returns the AsBoolean of a freshly built Boolean
		/// AttributeValue, which is that type's default, instead of throwing. Value1 to Value7
		/// follow the same pattern.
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
		/// Value8 is the only property here with a setter. The write is dropped silently when its
		/// bound value was not resolved, so the callback never fails because the output is missing.
		/// </summary>
		public Boolean Value8
		{
			get { return (_Value8 == null) ? new AttributeValue( AttributeValue.TypeCode.Boolean ).AsBoolean : _Value8.GetValue().AsBoolean; }
			set { if( _Value8 != null ) _Value8.SetValue( new AttributeValue( value ) ); }
		}
		private BoundValue _Value8;


        #region Script entry points
		/// <summary>
		/// Host entry point. The casts to ScriptDescriptor and ArgumentEngineWithBoundValues throw
		/// InvalidCastException if the module supplies other types, and that exception is not
		/// caught here.
		/// </summary>
		public void _KrugScriptLoad(ScriptModule module)
		{
			Module = module;
			Client = (ScriptDescriptor)module.Client;
				
            // All nine bound values are resolved before any subscription is made. As a result, any
            // callback that arrives finds every property already backed by its field.
            _Value = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("da33f5b3-207a-4064-9537-1ab3641cfb76"));
            _Value1 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("741b0437-39a3-40cf-8632-73934a4d8c32"));
            _Value2 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("fd2ff3d9-2668-4523-bfa0-d2464d43172e"));
            _Value3 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("3eb30a43-d969-4825-8fe6-47527e64b488"));
            _Value4 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("c2298f1f-1953-43f3-b522-e00a7c28a811"));
            _Value5 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("969de857-6a0d-4c6c-af5b-f5e76e501836"));
            _Value6 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("2a43db2b-76c5-4bf4-961f-9863a694cdee"));
            _Value7 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("8ba7c71f-bde5-4b44-a4ef-66319224631b"));
            _Value8 = ((ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid("f01d06de-5a90-41fc-8958-afc2085cf952"));
            // Only arguments marked IsStartScript are subscribed; a change to any other argument
            // never runs OnAttributeChanged. The null check skips arguments whose bound value was
            // not found.
            if ( Module.ArgumentEngine.GetArgument(new Guid("da33f5b3-207a-4064-9537-1ab3641cfb76")).IsStartScript && _Value != null ) 
                _Value.Advise( this );
            if ( Module.ArgumentEngine.GetArgument(new Guid("741b0437-39a3-40cf-8632-73934a4d8c32")).IsStartScript && _Value1 != null ) 
                _Value1.Advise( this );
            if ( Module.ArgumentEngine.GetArgument(new Guid("fd2ff3d9-2668-4523-bfa0-d2464d43172e")).IsStartScript && _Value2 != null ) 
                _Value2.Advise( this );
            if ( Module.ArgumentEngine.GetArgument(new Guid("3eb30a43-d969-4825-8fe6-47527e64b488")).IsStartScript && _Value3 != null ) 
                _Value3.Advise( this );
            if ( Module.ArgumentEngine.GetArgument(new Guid("c2298f1f-1953-43f3-b522-e00a7c28a811")).IsStartScript && _Value4 != null ) 
                _Value4.Advise( this );
            if ( Module.ArgumentEngine.GetArgument(new Guid("969de857-6a0d-4c6c-af5b-f5e76e501836")).IsStartScript && _Value5 != null ) 
                _Value5.Advise( this );
            if ( Module.ArgumentEngine.GetArgument(new Guid("2a43db2b-76c5-4bf4-961f-9863a694cdee")).IsStartScript && _Value6 != null ) 
                _Value6.Advise( this );
            if ( Module.ArgumentEngine.GetArgument(new Guid("8ba7c71f-bde5-4b44-a4ef-66319224631b")).IsStartScript && _Value7 != null ) 
                _Value7.Advise( this );
            if ( Module.ArgumentEngine.GetArgument(new Guid("f01d06de-5a90-41fc-8958-afc2085cf952")).IsStartScript && _Value8 != null ) 
                _Value8.Advise( this );
			// User code starts after the subscriptions are in place, so a notification may already
			// arrive while it runs; here the hook is empty.
			_StartUserCode();
		}
				
		/// <summary>
		/// Stops user code first, then removes the subscriptions with the same IsStartScript and
		/// null checks as the load. This gives each Advise a matching Unadvise, so a change to one
		/// condition must be made on both sides.
		/// </summary>
		public void _Stop()
		{
			_StopUserCode();
             if ( Module.ArgumentEngine.GetArgument(new Guid("da33f5b3-207a-4064-9537-1ab3641cfb76")).IsStartScript && _Value != null ) 
                 _Value.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("741b0437-39a3-40cf-8632-73934a4d8c32")).IsStartScript && _Value1 != null ) 
                 _Value1.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("fd2ff3d9-2668-4523-bfa0-d2464d43172e")).IsStartScript && _Value2 != null ) 
                 _Value2.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("3eb30a43-d969-4825-8fe6-47527e64b488")).IsStartScript && _Value3 != null ) 
                 _Value3.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("c2298f1f-1953-43f3-b522-e00a7c28a811")).IsStartScript && _Value4 != null ) 
                 _Value4.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("969de857-6a0d-4c6c-af5b-f5e76e501836")).IsStartScript && _Value5 != null ) 
                 _Value5.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("2a43db2b-76c5-4bf4-961f-9863a694cdee")).IsStartScript && _Value6 != null ) 
                 _Value6.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("8ba7c71f-bde5-4b44-a4ef-66319224631b")).IsStartScript && _Value7 != null ) 
                 _Value7.Unadvise( this );
             if ( Module.ArgumentEngine.GetArgument(new Guid("f01d06de-5a90-41fc-8958-afc2085cf952")).IsStartScript && _Value8 != null ) 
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
				// Exceptions from the start hook are logged as warnings with event id 0 and are
				// not rethrown, so loading still completes.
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
        /// The sender is ignored: every change, from any subscribed argument, rereads the current
        /// state of all eight inputs. Example: if all eight read false, Value8 is set to true; if
        /// only Value3 reads true, nothing is written and Value8 keeps whatever it held. This class
        /// only ever writes true to Value8. Value8 is not part of its own condition, so if writing
        /// it comes back as a notification, the same result is computed again.
        /// </summary>
        public void OnAttributeChanged(BoundValue sender)
        {
            try
            {  
                if (!Value && !Value1 && !Value2 && !Value3 && !Value4 && !Value5 && !Value6 && !Value7)
                {
                    Value8 = true;
                }
            }
            catch (Exception ex)
            {
                // A failure while reading or writing is logged and swallowed, so it does not reach
                // the host's notification call.
                Log.System.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

		#endregion
	}
}
