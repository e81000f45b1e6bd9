/*
 * Wraps a WPF WebBrowser that hosts an HTML editor page. It drives the page by calling named page
 * scripts through InvokeScript, and it learns about the page through a callback object that it
 * installs as ObjectForScripting. Content, CSS paths and image tools hosts requested while
 * ap_DocumentIsReady is false are recorded instead of sent. When the callback reports a ready
 * change, _InitializeDocumentWhenReady replays them. Content changes reported by the callback are
 * re-raised as ae_HtmlEditorChanged. The WebBrowser setter has to run before any getter that casts
 * ObjectForScripting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;

namespace OBMERA.Core.WPF.Base.DataPresentation.HtmlEditor
{
    public class AB_HtmlEditorJavascriptObject : AB_JavascriptObject
    {
        #region EVENTS

            public event PropertyChangedEventHandler ae_HtmlEditorChanged;

        #endregion


        #region PROPERTIES

            /// <summary>
            /// Holds content passed to SetContent before the document is ready. The content getter
            /// returns it until then, and initialization pushes it into the editor and clears it.
            /// </summary>
            private string _RequestedDefaultValue = null;

            public string ap_HtmlTextareaContent
            {
                get
                {
                    // For example, after SetContent("<p>a</p>") on a document that is not yet
                    // ready, this returns "<p>a</p>" without querying the callback. If nothing was
                    // requested, it falls through to the callback even before the document is
                    // ready.
                    if ( !ap_DocumentIsReady && _RequestedDefaultValue != null ) return _RequestedDefaultValue;
                    
                    // This return content shown in the HTML editor, which may differ from the current textarea value internally by WPF
                    return (_webBrowser.ObjectForScripting as AB_HtmlEditorJavascriptCallback).ap_HtmlTextareaContent;
                }
            }
            
            public bool ap_IsReadOnly
            {
                get
                {
                    return ( _webBrowser.ObjectForScripting as AB_HtmlEditorJavascriptCallback ).ap_IsReadOnly;
                }
            }

            public override WebBrowser WebBrowser
            {
                get
                {
                    return base.WebBrowser;
                }

                set
                {
                    _webBrowser = value;
                    
                    // A new callback is installed only when ObjectForScripting is not already an
                    // AB_HtmlEditorJavascriptCallback. If one is already present, it is kept, and
                    // _HtmlEditor_PropertyChanged is not subscribed here.
                    if ( value != null && ( _webBrowser.ObjectForScripting == null || !( _webBrowser.ObjectForScripting is AB_HtmlEditorJavascriptCallback ) ) )
                    {
                        AB_HtmlEditorJavascriptCallback _JSCallback = new AB_HtmlEditorJavascriptCallback();
                        _JSCallback.PropertyChanged += _HtmlEditor_PropertyChanged;

                        _webBrowser.ObjectForScripting = _JSCallback;
                    }
                }
            }

            /// <summary>
            /// Yields paths in the order they were first added, one each, because LoadCSSFromPath
            /// skips duplicates.
            /// </summary>
            public IEnumerable<string> ImportedCSSPaths
            {
                get
                {
                    foreach ( string _CSSPath in _ImportedCSSPaths )
                    {
                        yield return _CSSPath;
                    }
                }
            }
            
            private object _ImportedCSSPathsLock = new object();
            private List<string> _ImportedCSSPaths = new List<string>();

            public IEnumerable<string> AddedImageToolsHosts
            {
                get
                {
                    foreach ( string _Host in _AddedImageToolsHosts )
                    {
                        yield return _Host;
                    }
                }
            }
            
            private object _AddedImageToolsHostsLock = new object();
            private List<string> _AddedImageToolsHosts = new List<string>();
            
            /// <summary>
            /// Becomes true after the pending content, CSS and hosts have been replayed, so a later
            /// ready notification does not replay them again.
            /// </summary>
            public bool IsInitialized
            {
                get;
                protected set;
            }

        #endregion


        #region CONSTRUCTORS

            public AB_HtmlEditorJavascriptObject( WebBrowser webBrowser )
            {
                WebBrowser = webBrowser;
            }
            
            public AB_HtmlEditorJavascriptObject( WebBrowser webBrowser, string type, params object[] args )
            {
                WebBrowser = webBrowser;
                
                am_ConstructObject( type, args );
            }

        #endregion


        #region METHODS

            public void SyncContent()
            {
                // Does nothing before the document is ready. No request is kept for later.
                if ( ap_DocumentIsReady ) WebBrowser.InvokeScript( "ReportContentChange" );
            }

            public void SetContent( string content, bool forceEditorUpdate = false )
            {
                // Null becomes an empty string, so the comparison below and the script argument
                // always receive a string.
                content = content ?? string.Empty;
                
                // Document isn't ready, record this request internally
                if ( !ap_DocumentIsReady )
                {
                    _RequestedDefaultValue = content;
                }
                // Document is ready
                // If the content doesn't match what's already in the editor, or if we force an update, refresh the editor
                else if ( forceEditorUpdate || this.ap_HtmlTextareaContent != content )
                {
                    WebBrowser.InvokeScript( "SetContent", content );
                }
            }

            public void SetReadonlyState( bool isReadOnly )
            {
                // Unlike content, CSS and hosts, a read-only request made before the document is
                // ready is dropped rather than queued. A request matching the current state is
                // also skipped.
                if ( !ap_DocumentIsReady || this.ap_IsReadOnly == isReadOnly ) return;

                if ( isReadOnly )
                {
                    WebBrowser.InvokeScript( "MakeEditorReadOnly" );
                }
                else
                {
                    WebBrowser.InvokeScript( "MakeEditorEditable" );
                }
            }

            public void LoadCSSFromPath( string pathToCSS )
            {
                // Each path is recorded once. When the document is not ready, _LoadCSS does
                // nothing, and the path is only sent during initialization.
                if ( _ImportedCSSPaths.Contains( pathToCSS ) ) return;
                
                _LoadCSS( pathToCSS );

                lock ( _ImportedCSSPathsLock )
                {
                    _ImportedCSSPaths.Add( pathToCSS );
                }
            }

            private void _LoadCSS( string pathToCSS )
            {
                if ( ap_DocumentIsReady ) WebBrowser.InvokeScript( "LoadCSS", pathToCSS );
            }
            
            /// <summary>
            /// Add the given hostname to the hosts from which we may use a WYSIWYG image tools dialog, e.g. Cropper.
            /// This prevents our JavaScript from interfering with that dialog and exiting the editing state of this editor
            /// when the popped-out image tools dialog loses focus before the mouseup event.
            /// </summary>
            /// <param name="hostname">A string representation of what window.location.host would report on the page in question</param>
            public void AddImageToolsHost( string hostname )
            {
                // Works like LoadCSSFromPath. A duplicate hostname is ignored, and one added
                // before the document is ready is registered during initialization.
                if ( _AddedImageToolsHosts.Contains( hostname ) ) return;
                
                _AddImageToolsHost( hostname );

                lock ( _AddedImageToolsHostsLock )
                {
                    _AddedImageToolsHosts.Add( hostname );
                }
            }
            
            /// <see cref="AddImageToolsHost"/>
            private void _AddImageToolsHost( string hostname )
            {
                if ( ap_DocumentIsReady ) WebBrowser.InvokeScript( "AddImageToolsHost", hostname );
            }

        #endregion


        #region UI EVENT HANDLERS

            private void _HtmlEditor_PropertyChanged( object sender, PropertyChangedEventArgs e )
            {
                // The sender is expected to be the callback installed by the WebBrowser setter,
                // whose ready flag is read below.
                AB_HtmlEditorJavascriptCallback _Callback = sender as AB_HtmlEditorJavascriptCallback;
                string _PropertyName = e.PropertyName;

                if ( _PropertyName.Equals( "ap_HtmlTextareaContent" ) )
                {
                    if ( ae_HtmlEditorChanged != null ) ae_HtmlEditorChanged( this, new PropertyChangedEventArgs( _PropertyName ) );
                }

                else if ( _PropertyName == "ap_DocumentIsReady" )
                {
                    // Initialization runs only when the callback reports ready. The ready event is
                    // forwarded in either case, after initialization, so listeners already see the
                    // replayed state.
                    if ( _Callback.ap_DocumentIsReady ) _InitializeDocumentWhenReady();

                    FireDocumentIsReadyEvent( new PropertyChangedEventArgs( _PropertyName ) );
                }
            }
            
            private void _InitializeDocumentWhenReady()
            {
                // Guards against running before the document is ready and against running twice.
                if ( !ap_DocumentIsReady || IsInitialized ) return;
                
                // Set default value
                if ( !string.IsNullOrWhiteSpace( _RequestedDefaultValue ) )
                {
                    // The document is ready at this point, so SetContent takes its comparison
                    // branch and calls the script only when the editor's content differs.
                    SetContent( _RequestedDefaultValue );
                    _RequestedDefaultValue = null;
                }

                // Load any CSS which was requested prior to document load.
                lock ( _ImportedCSSPathsLock )
                {
                    // Replays every recorded path in insertion order. Paths added before the
                    // document was ready reach the page only here.
                    foreach ( string _CSSPath in _ImportedCSSPaths )
                    {
                        _LoadCSS( _CSSPath );
                    }
                }
                
                // Register any image tools hosts which were added prior to document load.
                lock ( _AddedImageToolsHostsLock )
                {
                    foreach ( string _Host in _AddedImageToolsHosts )
                    {
                        // Registers each stored host with the page. The same happens for hosts
                        // that were already sent earlier.
                        _AddImageToolsHost( _Host );
                    }
                }

                // Set last, so any earlier return leaves the object uninitialized and able to
                // retry on the next ready notification.
                IsInitialized = true;
            }

        #endregion
    }
}
