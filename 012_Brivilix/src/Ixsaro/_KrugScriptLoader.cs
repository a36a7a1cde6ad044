/*
 * Keeps a graphic Group's visibility in step with a byte value bound through the script's argument
 * engine. _KrugScriptLoad receives the ScriptModule, caches its client, resolves the bound value
 * by a fixed GUID, looks up named event sources and subscribes to the visibility transformation
 * via an EventProxy. Whenever that transformation fires, the handler builds a mapping table and
 * assigns the computed visibility to the client. _Stop reverses the subscription and clears
 * references, and it depends on a prior successful _KrugScriptLoad.
 */
using System;
using System.Diagnostics;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms;
using Krug.Tools.Binding;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.EventsBasedScripting;

namespace Ixsaro
{
    public sealed class _KrugScriptLoader
        : MarshalByRefObject
        , IStandartScript
    {
        Group Client;
        ScriptModule Module;
        /// <summary>
        /// One proxy instance serves both the += at load and the -= in _Stop, so the removed
        /// delegate matches the added one.
        /// </summary>
        EventProxy _OnOnTransformationVisibility_Proxy;
        Group _primitive;
        Transformation Transformation_Visibility;

#region " SCOPED VARIABLES "

        /// <summary>
        /// Null before _KrugScriptLoad sets it; the Value accessors check for null rather than
        /// throwing.
        /// </summary>
        private BoundValue _Value;
        public Byte Value
        {
            get
            {
                // When unbound, yields the byte of a newly made Byte-typed AttributeValue.
                if( this._Value == null )
                    return new AttributeValue( AttributeValue.TypeCode.Byte ).AsByte;
                else
                    return this._Value.GetValue().AsByte;
            }
            set
            {
                // Assignments made while unbound are ignored silently.
                if( this._Value != null )
                    this._Value.SetValue( new AttributeValue( value ) );
            }
        }
#endregion

#region " Control Script Section "

        // control startup code execution
        public void _KrugScriptLoad( ScriptModule module )
        {
            this.Module = module;
            this.Client = ( Group ) module.Client;
            // If the argument engine is not an ArgumentEngineWithBoundValues the cast throws, and
            // the load fails to its caller because nothing here catches it.
            this._Value = ( ( ArgumentEngineWithBoundValues ) this.Module.ArgumentEngine ).GetBoundValue( new Guid( "ab4ec7a5-bd1e-49bb-89c4-6dcb7f5afdd8" ) );
            this._OnOnTransformationVisibility_Proxy = new EventProxy( new EventHandler( this.OnOnTransformationVisibility ) );

            // Get instances of referenced objects (only scoped vaiables) and assign them to the variables
            this._primitive = ( Group ) this.Module.Client.GetEventSourceInstance( "_primitive" );
            // A wrongly typed source makes the cast throw; a null one makes the following += throw
            // NullReferenceException.
            this.Transformation_Visibility = ( Transformation ) this.Module.Client.GetEventSourceInstance( "Transformation_Visibility" );
            this.Transformation_Visibility.OnTransformation += this._OnOnTransformationVisibility_Proxy.OnEvent;

            this._StartUserCode();
        }

        // Control script release code execution
        public void _Stop()
        {
            this._StopUserCode();

            // Release instances of referenced objects (only non-static variables) here
            this.Transformation_Visibility.OnTransformation -= this._OnOnTransformationVisibility_Proxy.OnEvent;
            // Nulled only after the -= above, which needs this proxy's OnEvent; the other order
            // would throw.
            this._OnOnTransformationVisibility_Proxy = null;
            this._primitive = null;
            this.Transformation_Visibility = null;
        }

#region " Popup syntax "

        /// <summary>
        /// Invoked on every OnTransformation; exceptions are logged as warnings and not rethrown.
        /// </summary>
        private void OnOnTransformationVisibility( object sender, System.EventArgs e )
        {
            try
            {
                // Rebuilt on each event: pairs visibility codes 0, 1 and 2 with Int32 0, 1 and 2.
                InOutValuePairCollection visibilityMappingTable = new InOutValuePairCollection();
                visibilityMappingTable.Add( new InOutValuePair( new AttributeValue( AttributeValue.TypeCode.VISIBILITY ) { AsObject = 0 }, new AttributeValue( AttributeValue.TypeCode.Int32 ) { AsInt32 = 0 } ) );
                visibilityMappingTable.Add( new InOutValuePair( new AttributeValue( AttributeValue.TypeCode.VISIBILITY ) { AsObject = 1 }, new AttributeValue( AttributeValue.TypeCode.Int32 ) { AsInt32 = 1 } ) );
                visibilityMappingTable.Add( new InOutValuePair( new AttributeValue( AttributeValue.TypeCode.VISIBILITY ) { AsObject = 2 }, new AttributeValue( AttributeValue.TypeCode.Int32 ) { AsInt32 = 2 } ) );
                // Passes the current visibility, the raw bound value, the table, the client and a
                // fixed GUID; the result is applied on the next line.
                VisibilityX visibility = AlgorithmBasicTransformVisibilityX.FunctionExpression( this.Client.Visibility, this._Value, visibilityMappingTable, this.Client, new Guid( "272a232e-17b0-46e7-b8af-ff6088a5f7e3" ) );
                this.Client.Visibility = visibility;
            }
            catch( Exception exp )
            {
                Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, exp );
            }
        }
#endregion

#region " Run-time code "

        private void _StartUserCode()
        {
            try
            {
            }
            catch( Exception exp )
            {
                Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, exp );
            }
        }

        /// <summary>
        /// Called ahead of the unsubscribe in _Stop; errors in its try are logged and the cleanup
        /// still runs.
        /// </summary>
        private void _StopUserCode()
        {
            try
            {
            }
            catch( Exception exp )
            {
                Log.System.TraceData( System.Diagnostics.TraceEventType.Warning, 0, exp );
            }
        }
#endregion

#endregion
    }
}
