using System;
using System.Collections.Generic;

namespace VideoOS.Platform.SDK.Proxy.Status2
{
    /// <summary>
    /// <para xml:lang="en">The operations provided by the RecorderStatusService2 web service represent the server-side of a client status session.</para>
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RecorderStatusService2Soap", Namespace="http://videoos.net/2/XProtectCSRecorderStatus2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatusBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MediaStreamStatisticsBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceStatisticsBase))]
    public class RecorderStatusService2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback StartStatusSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback StopStatusSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubscribeEventStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubscribeDeviceStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubscribeHardwareStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubscribeConfigurationStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentDeviceStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentHardwareStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRecorderStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRecordingStorageStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArchiveStorageStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVideoDeviceStatisticsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAudioDeviceStatisticsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMetadataDeviceStatisticsOperationCompleted;


        private GetVersionCompletedEventHandler getVersionCompletedHandler;

        private StartStatusSessionCompletedEventHandler startStatusSessionCompletedHandler;

        private StopStatusSessionCompletedEventHandler stopStatusSessionCompletedHandler;

        private SubscribeEventStatusCompletedEventHandler subscribeEventStatusCompletedHandler;

        private SubscribeDeviceStatusCompletedEventHandler subscribeDeviceStatusCompletedHandler;

        private SubscribeHardwareStatusCompletedEventHandler subscribeHardwareStatusCompletedHandler;

        private SubscribeConfigurationStatusCompletedEventHandler subscribeConfigurationStatusCompletedHandler;

        private GetStatusCompletedEventHandler getStatusCompletedHandler;

        private GetCurrentDeviceStatusCompletedEventHandler getCurrentDeviceStatusCompletedHandler;

        private GetCurrentHardwareStatusCompletedEventHandler getCurrentHardwareStatusCompletedHandler;

        private GetRecorderStatusCompletedEventHandler getRecorderStatusCompletedHandler;

        private GetRecordingStorageStatusCompletedEventHandler getRecordingStorageStatusCompletedHandler;

        private GetArchiveStorageStatusCompletedEventHandler getArchiveStorageStatusCompletedHandler;

        private GetVideoDeviceStatisticsCompletedEventHandler getVideoDeviceStatisticsCompletedHandler;

        private GetAudioDeviceStatisticsCompletedEventHandler getAudioDeviceStatisticsCompletedHandler;

        private GetMetadataDeviceStatisticsCompletedEventHandler getMetadataDeviceStatisticsCompletedHandler;

        public RecorderStatusService2(Uri hostUri)
        {
            SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
            UriBuilder builder = new UriBuilder(hostUri);
            builder.Path = "/recorderstatusservice/recorderstatusservice2.asmx";
            this.Url = builder.ToString();
        }

        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using GetVersionAsync() completes.</para>
        /// </summary>
        /// <seealso cref="GetVersionAsync()" />
        public event GetVersionCompletedEventHandler GetVersionCompleted
        {
            add
            {
                var getVersionCompletedHandler = this.getVersionCompletedHandler;
                GetVersionCompletedEventHandler getVersionCompletedEventHandler;
                do
                {
                    getVersionCompletedEventHandler = getVersionCompletedHandler;
                    GetVersionCompletedEventHandler value2 = (GetVersionCompletedEventHandler)Delegate.Combine(getVersionCompletedEventHandler, value);
                    getVersionCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getVersionCompletedHandler, value2, getVersionCompletedEventHandler);
                }
                while (getVersionCompletedHandler != getVersionCompletedEventHandler);
            }
            remove
            {
                var getVersionCompletedHandler = this.getVersionCompletedHandler;
                GetVersionCompletedEventHandler getVersionCompletedEventHandler;
                do
                {
                    getVersionCompletedEventHandler = getVersionCompletedHandler;
                    GetVersionCompletedEventHandler value2 = (GetVersionCompletedEventHandler)Delegate.Remove(getVersionCompletedEventHandler, value);
                    getVersionCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getVersionCompletedHandler, value2, getVersionCompletedEventHandler);
                }
                while (getVersionCompletedHandler != getVersionCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using StartStatusSessionAsync() completes.</para>
        /// </summary>
        /// <seealso cref="StartStatusSessionAsync(string)" />
        public event StartStatusSessionCompletedEventHandler StartStatusSessionCompleted
        {
            add
            {
                var startStatusSessionCompletedHandler = this.startStatusSessionCompletedHandler;
                StartStatusSessionCompletedEventHandler startStatusSessionCompletedEventHandler;
                do
                {
                    startStatusSessionCompletedEventHandler = startStatusSessionCompletedHandler;
                    StartStatusSessionCompletedEventHandler value2 = (StartStatusSessionCompletedEventHandler)Delegate.Combine(startStatusSessionCompletedEventHandler, value);
                    startStatusSessionCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.startStatusSessionCompletedHandler, value2, startStatusSessionCompletedEventHandler);
                }
                while (startStatusSessionCompletedHandler != startStatusSessionCompletedEventHandler);
            }
            remove
            {
                var startStatusSessionCompletedHandler = this.startStatusSessionCompletedHandler;
                StartStatusSessionCompletedEventHandler startStatusSessionCompletedEventHandler;
                do
                {
                    startStatusSessionCompletedEventHandler = startStatusSessionCompletedHandler;
                    StartStatusSessionCompletedEventHandler value2 = (StartStatusSessionCompletedEventHandler)Delegate.Remove(startStatusSessionCompletedEventHandler, value);
                    startStatusSessionCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.startStatusSessionCompletedHandler, value2, startStatusSessionCompletedEventHandler);
                }
                while (startStatusSessionCompletedHandler != startStatusSessionCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using StopStatusSessionAsync() completes.</para>
        /// </summary>
        /// <seealso cref="StopStatusSessionAsync(string, Guid)" />
        public event StopStatusSessionCompletedEventHandler StopStatusSessionCompleted
        {
            add
            {
                var stopStatusSessionCompletedHandler = this.stopStatusSessionCompletedHandler;
                StopStatusSessionCompletedEventHandler stopStatusSessionCompletedEventHandler;
                do
                {
                    stopStatusSessionCompletedEventHandler = stopStatusSessionCompletedHandler;
                    StopStatusSessionCompletedEventHandler value2 = (StopStatusSessionCompletedEventHandler)Delegate.Combine(stopStatusSessionCompletedEventHandler, value);
                    stopStatusSessionCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.stopStatusSessionCompletedHandler, value2, stopStatusSessionCompletedEventHandler);
                }
                while (stopStatusSessionCompletedHandler != stopStatusSessionCompletedEventHandler);
            }
            remove
            {
                var stopStatusSessionCompletedHandler = this.stopStatusSessionCompletedHandler;
                StopStatusSessionCompletedEventHandler stopStatusSessionCompletedEventHandler;
                do
                {
                    stopStatusSessionCompletedEventHandler = stopStatusSessionCompletedHandler;
                    StopStatusSessionCompletedEventHandler value2 = (StopStatusSessionCompletedEventHandler)Delegate.Remove(stopStatusSessionCompletedEventHandler, value);
                    stopStatusSessionCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.stopStatusSessionCompletedHandler, value2, stopStatusSessionCompletedEventHandler);
                }
                while (stopStatusSessionCompletedHandler != stopStatusSessionCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using SubscribeEventStatusAsync() completes.</para>
        /// </summary>
        /// <seealso cref="SubscribeEventStatusAsync(string, Guid, Guid[])" />
        public event SubscribeEventStatusCompletedEventHandler SubscribeEventStatusCompleted
        {
            add
            {
                var subscribeEventStatusCompletedHandler = this.subscribeEventStatusCompletedHandler;
                SubscribeEventStatusCompletedEventHandler subscribeEventStatusCompletedEventHandler;
                do
                {
                    subscribeEventStatusCompletedEventHandler = subscribeEventStatusCompletedHandler;
                    SubscribeEventStatusCompletedEventHandler value2 = (SubscribeEventStatusCompletedEventHandler)Delegate.Combine(subscribeEventStatusCompletedEventHandler, value);
                    subscribeEventStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.subscribeEventStatusCompletedHandler, value2, subscribeEventStatusCompletedEventHandler);
                }
                while (subscribeEventStatusCompletedHandler != subscribeEventStatusCompletedEventHandler);
            }
            remove
            {
                var subscribeEventStatusCompletedHandler = this.subscribeEventStatusCompletedHandler;
                SubscribeEventStatusCompletedEventHandler subscribeEventStatusCompletedEventHandler;
                do
                {
                    subscribeEventStatusCompletedEventHandler = subscribeEventStatusCompletedHandler;
                    SubscribeEventStatusCompletedEventHandler value2 = (SubscribeEventStatusCompletedEventHandler)Delegate.Remove(subscribeEventStatusCompletedEventHandler, value);
                    subscribeEventStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.subscribeEventStatusCompletedHandler, value2, subscribeEventStatusCompletedEventHandler);
                }
                while (subscribeEventStatusCompletedHandler != subscribeEventStatusCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using SubscribeDeviceStatusAsync() completes.</para>
        /// </summary>
        /// <seealso cref="SubscribeDeviceStatusAsync(string, Guid, Guid[])" />
        public event SubscribeDeviceStatusCompletedEventHandler SubscribeDeviceStatusCompleted
        {
            add
            {
                var subscribeDeviceStatusCompletedHandler = this.subscribeDeviceStatusCompletedHandler;
                SubscribeDeviceStatusCompletedEventHandler subscribeDeviceStatusCompletedEventHandler;
                do
                {
                    subscribeDeviceStatusCompletedEventHandler = subscribeDeviceStatusCompletedHandler;
                    SubscribeDeviceStatusCompletedEventHandler value2 = (SubscribeDeviceStatusCompletedEventHandler)Delegate.Combine(subscribeDeviceStatusCompletedEventHandler, value);
                    subscribeDeviceStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.subscribeDeviceStatusCompletedHandler, value2, subscribeDeviceStatusCompletedEventHandler);
                }
                while (subscribeDeviceStatusCompletedHandler != subscribeDeviceStatusCompletedEventHandler);
            }
            remove
            {
                var subscribeDeviceStatusCompletedHandler = this.subscribeDeviceStatusCompletedHandler;
                SubscribeDeviceStatusCompletedEventHandler subscribeDeviceStatusCompletedEventHandler;
                do
                {
                    subscribeDeviceStatusCompletedEventHandler = subscribeDeviceStatusCompletedHandler;
                    SubscribeDeviceStatusCompletedEventHandler value2 = (SubscribeDeviceStatusCompletedEventHandler)Delegate.Remove(subscribeDeviceStatusCompletedEventHandler, value);
                    subscribeDeviceStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.subscribeDeviceStatusCompletedHandler, value2, subscribeDeviceStatusCompletedEventHandler);
                }
                while (subscribeDeviceStatusCompletedHandler != subscribeDeviceStatusCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using SubscribeHardwareStatusAsync() completes.</para>
        /// </summary>
        /// <seealso cref="SubscribeHardwareStatusAsync(string, Guid, Guid[])" />
        public event SubscribeHardwareStatusCompletedEventHandler SubscribeHardwareStatusCompleted
        {
            add
            {
                var subscribeHardwareStatusCompletedHandler = this.subscribeHardwareStatusCompletedHandler;
                SubscribeHardwareStatusCompletedEventHandler subscribeHardwareStatusCompletedEventHandler;
                do
                {
                    subscribeHardwareStatusCompletedEventHandler = subscribeHardwareStatusCompletedHandler;
                    SubscribeHardwareStatusCompletedEventHandler value2 = (SubscribeHardwareStatusCompletedEventHandler)Delegate.Combine(subscribeHardwareStatusCompletedEventHandler, value);
                    subscribeHardwareStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.subscribeHardwareStatusCompletedHandler, value2, subscribeHardwareStatusCompletedEventHandler);
                }
                while (subscribeHardwareStatusCompletedHandler != subscribeHardwareStatusCompletedEventHandler);
            }
            remove
            {
                var subscribeHardwareStatusCompletedHandler = this.subscribeHardwareStatusCompletedHandler;
                SubscribeHardwareStatusCompletedEventHandler subscribeHardwareStatusCompletedEventHandler;
                do
                {
                    subscribeHardwareStatusCompletedEventHandler = subscribeHardwareStatusCompletedHandler;
                    SubscribeHardwareStatusCompletedEventHandler value2 = (SubscribeHardwareStatusCompletedEventHandler)Delegate.Remove(subscribeHardwareStatusCompletedEventHandler, value);
                    subscribeHardwareStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.subscribeHardwareStatusCompletedHandler, value2, subscribeHardwareStatusCompletedEventHandler);
                }
                while (subscribeHardwareStatusCompletedHandler != subscribeHardwareStatusCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using SubscribeConfigurationStatusAsync() completes.</para>
        /// </summary>
        /// <seealso cref="SubscribeConfigurationStatusAsync(string, Guid, bool)" />
        public event SubscribeConfigurationStatusCompletedEventHandler SubscribeConfigurationStatusCompleted
        {
            add
            {
                var subscribeConfigurationStatusCompletedHandler = this.subscribeConfigurationStatusCompletedHandler;
                SubscribeConfigurationStatusCompletedEventHandler subscribeConfigurationStatusCompletedEventHandler;
                do
                {
                    subscribeConfigurationStatusCompletedEventHandler = subscribeConfigurationStatusCompletedHandler;
                    SubscribeConfigurationStatusCompletedEventHandler value2 = (SubscribeConfigurationStatusCompletedEventHandler)Delegate.Combine(subscribeConfigurationStatusCompletedEventHandler, value);
                    subscribeConfigurationStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.subscribeConfigurationStatusCompletedHandler, value2, subscribeConfigurationStatusCompletedEventHandler);
                }
                while (subscribeConfigurationStatusCompletedHandler != subscribeConfigurationStatusCompletedEventHandler);
            }
            remove
            {
                var subscribeConfigurationStatusCompletedHandler = this.subscribeConfigurationStatusCompletedHandler;
                SubscribeConfigurationStatusCompletedEventHandler subscribeConfigurationStatusCompletedEventHandler;
                do
                {
                    subscribeConfigurationStatusCompletedEventHandler = subscribeConfigurationStatusCompletedHandler;
                    SubscribeConfigurationStatusCompletedEventHandler value2 = (SubscribeConfigurationStatusCompletedEventHandler)Delegate.Remove(subscribeConfigurationStatusCompletedEventHandler, value);
                    subscribeConfigurationStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.subscribeConfigurationStatusCompletedHandler, value2, subscribeConfigurationStatusCompletedEventHandler);
                }
                while (subscribeConfigurationStatusCompletedHandler != subscribeConfigurationStatusCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using GetStatusAsync() completes.</para>
        /// </summary>
        /// <seealso cref="GetStatusAsync(string, Guid, int)" />
        public event GetStatusCompletedEventHandler GetStatusCompleted
        {
            add
            {
                var getStatusCompletedHandler = this.getStatusCompletedHandler;
                GetStatusCompletedEventHandler getStatusCompletedEventHandler;
                do
                {
                    getStatusCompletedEventHandler = getStatusCompletedHandler;
                    GetStatusCompletedEventHandler value2 = (GetStatusCompletedEventHandler)Delegate.Combine(getStatusCompletedEventHandler, value);
                    getStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getStatusCompletedHandler, value2, getStatusCompletedEventHandler);
                }
                while (getStatusCompletedHandler != getStatusCompletedEventHandler);
            }
            remove
            {
                var getStatusCompletedHandler = this.getStatusCompletedHandler;
                GetStatusCompletedEventHandler getStatusCompletedEventHandler;
                do
                {
                    getStatusCompletedEventHandler = getStatusCompletedHandler;
                    GetStatusCompletedEventHandler value2 = (GetStatusCompletedEventHandler)Delegate.Remove(getStatusCompletedEventHandler, value);
                    getStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getStatusCompletedHandler, value2, getStatusCompletedEventHandler);
                }
                while (getStatusCompletedHandler != getStatusCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using GetCurrentDeviceStatusAsync() completes.</para>
        /// </summary>
        /// <seealso cref="GetCurrentDeviceStatusAsync(string, Guid[])" />
        public event GetCurrentDeviceStatusCompletedEventHandler GetCurrentDeviceStatusCompleted
        {
            add
            {
                var getCurrentDeviceStatusCompletedHandler = this.getCurrentDeviceStatusCompletedHandler;
                GetCurrentDeviceStatusCompletedEventHandler getCurrentDeviceStatusCompletedEventHandler;
                do
                {
                    getCurrentDeviceStatusCompletedEventHandler = getCurrentDeviceStatusCompletedHandler;
                    GetCurrentDeviceStatusCompletedEventHandler value2 = (GetCurrentDeviceStatusCompletedEventHandler)Delegate.Combine(getCurrentDeviceStatusCompletedEventHandler, value);
                    getCurrentDeviceStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getCurrentDeviceStatusCompletedHandler, value2, getCurrentDeviceStatusCompletedEventHandler);
                }
                while (getCurrentDeviceStatusCompletedHandler != getCurrentDeviceStatusCompletedEventHandler);
            }
            remove
            {
                var getCurrentDeviceStatusCompletedHandler = this.getCurrentDeviceStatusCompletedHandler;
                GetCurrentDeviceStatusCompletedEventHandler getCurrentDeviceStatusCompletedEventHandler;
                do
                {
                    getCurrentDeviceStatusCompletedEventHandler = getCurrentDeviceStatusCompletedHandler;
                    GetCurrentDeviceStatusCompletedEventHandler value2 = (GetCurrentDeviceStatusCompletedEventHandler)Delegate.Remove(getCurrentDeviceStatusCompletedEventHandler, value);
                    getCurrentDeviceStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getCurrentDeviceStatusCompletedHandler, value2, getCurrentDeviceStatusCompletedEventHandler);
                }
                while (getCurrentDeviceStatusCompletedHandler != getCurrentDeviceStatusCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using GetCurrentHardwareStatusAsync() completes.</para>
        /// </summary>
        /// <seealso cref="GetCurrentHardwareStatusAsync(string, Guid[])" />
        public event GetCurrentHardwareStatusCompletedEventHandler GetCurrentHardwareStatusCompleted
        {
            add
            {
                var getCurrentHardwareStatusCompletedHandler = this.getCurrentHardwareStatusCompletedHandler;
                GetCurrentHardwareStatusCompletedEventHandler getCurrentHardwareStatusCompletedEventHandler;
                do
                {
                    getCurrentHardwareStatusCompletedEventHandler = getCurrentHardwareStatusCompletedHandler;
                    GetCurrentHardwareStatusCompletedEventHandler value2 = (GetCurrentHardwareStatusCompletedEventHandler)Delegate.Combine(getCurrentHardwareStatusCompletedEventHandler, value);
                    getCurrentHardwareStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getCurrentHardwareStatusCompletedHandler, value2, getCurrentHardwareStatusCompletedEventHandler);
                }
                while (getCurrentHardwareStatusCompletedHandler != getCurrentHardwareStatusCompletedEventHandler);
            }
            remove
            {
                var getCurrentHardwareStatusCompletedHandler = this.getCurrentHardwareStatusCompletedHandler;
                GetCurrentHardwareStatusCompletedEventHandler getCurrentHardwareStatusCompletedEventHandler;
                do
                {
                    getCurrentHardwareStatusCompletedEventHandler = getCurrentHardwareStatusCompletedHandler;
                    GetCurrentHardwareStatusCompletedEventHandler value2 = (GetCurrentHardwareStatusCompletedEventHandler)Delegate.Remove(getCurrentHardwareStatusCompletedEventHandler, value);
                    getCurrentHardwareStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getCurrentHardwareStatusCompletedHandler, value2, getCurrentHardwareStatusCompletedEventHandler);
                }
                while (getCurrentHardwareStatusCompletedHandler != getCurrentHardwareStatusCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using GetRecorderStatusAsync() completes.</para>
        /// </summary>
        /// <seealso cref="GetRecorderStatusAsync(string)" />
        public event GetRecorderStatusCompletedEventHandler GetRecorderStatusCompleted
        {
            add
            {
                var getRecorderStatusCompletedHandler = this.getRecorderStatusCompletedHandler;
                GetRecorderStatusCompletedEventHandler getRecorderStatusCompletedEventHandler;
                do
                {
                    getRecorderStatusCompletedEventHandler = getRecorderStatusCompletedHandler;
                    GetRecorderStatusCompletedEventHandler value2 = (GetRecorderStatusCompletedEventHandler)Delegate.Combine(getRecorderStatusCompletedEventHandler, value);
                    getRecorderStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getRecorderStatusCompletedHandler, value2, getRecorderStatusCompletedEventHandler);
                }
                while (getRecorderStatusCompletedHandler != getRecorderStatusCompletedEventHandler);
            }
            remove
            {
                var getRecorderStatusCompletedHandler = this.getRecorderStatusCompletedHandler;
                GetRecorderStatusCompletedEventHandler getRecorderStatusCompletedEventHandler;
                do
                {
                    getRecorderStatusCompletedEventHandler = getRecorderStatusCompletedHandler;
                    GetRecorderStatusCompletedEventHandler value2 = (GetRecorderStatusCompletedEventHandler)Delegate.Remove(getRecorderStatusCompletedEventHandler, value);
                    getRecorderStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getRecorderStatusCompletedHandler, value2, getRecorderStatusCompletedEventHandler);
                }
                while (getRecorderStatusCompletedHandler != getRecorderStatusCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using GetRecordingStorageStatusAsync() completes.</para>
        /// </summary>
        /// <seealso cref="GetRecordingStorageStatusAsync(string)" />
        public event GetRecordingStorageStatusCompletedEventHandler GetRecordingStorageStatusCompleted
        {
            add
            {
                var getRecordingStorageStatusCompletedHandler = this.getRecordingStorageStatusCompletedHandler;
                GetRecordingStorageStatusCompletedEventHandler getRecordingStorageStatusCompletedEventHandler;
                do
                {
                    getRecordingStorageStatusCompletedEventHandler = getRecordingStorageStatusCompletedHandler;
                    GetRecordingStorageStatusCompletedEventHandler value2 = (GetRecordingStorageStatusCompletedEventHandler)Delegate.Combine(getRecordingStorageStatusCompletedEventHandler, value);
                    getRecordingStorageStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getRecordingStorageStatusCompletedHandler, value2, getRecordingStorageStatusCompletedEventHandler);
                }
                while (getRecordingStorageStatusCompletedHandler != getRecordingStorageStatusCompletedEventHandler);
            }
            remove
            {
                var getRecordingStorageStatusCompletedHandler = this.getRecordingStorageStatusCompletedHandler;
                GetRecordingStorageStatusCompletedEventHandler getRecordingStorageStatusCompletedEventHandler;
                do
                {
                    getRecordingStorageStatusCompletedEventHandler = getRecordingStorageStatusCompletedHandler;
                    GetRecordingStorageStatusCompletedEventHandler value2 = (GetRecordingStorageStatusCompletedEventHandler)Delegate.Remove(getRecordingStorageStatusCompletedEventHandler, value);
                    getRecordingStorageStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getRecordingStorageStatusCompletedHandler, value2, getRecordingStorageStatusCompletedEventHandler);
                }
                while (getRecordingStorageStatusCompletedHandler != getRecordingStorageStatusCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using GetArchiveStorageStatusAsync() completes.</para>
        /// </summary>
        /// <seealso cref="GetArchiveStorageStatusAsync(string)" />
        public event GetArchiveStorageStatusCompletedEventHandler GetArchiveStorageStatusCompleted
        {
            add
            {
                var getArchiveStorageStatusCompletedHandler = this.getArchiveStorageStatusCompletedHandler;
                GetArchiveStorageStatusCompletedEventHandler getArchiveStorageStatusCompletedEventHandler;
                do
                {
                    getArchiveStorageStatusCompletedEventHandler = getArchiveStorageStatusCompletedHandler;
                    GetArchiveStorageStatusCompletedEventHandler value2 = (GetArchiveStorageStatusCompletedEventHandler)Delegate.Combine(getArchiveStorageStatusCompletedEventHandler, value);
                    getArchiveStorageStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getArchiveStorageStatusCompletedHandler, value2, getArchiveStorageStatusCompletedEventHandler);
                }
                while (getArchiveStorageStatusCompletedHandler != getArchiveStorageStatusCompletedEventHandler);
            }
            remove
            {
                var getArchiveStorageStatusCompletedHandler = this.getArchiveStorageStatusCompletedHandler;
                GetArchiveStorageStatusCompletedEventHandler getArchiveStorageStatusCompletedEventHandler;
                do
                {
                    getArchiveStorageStatusCompletedEventHandler = getArchiveStorageStatusCompletedHandler;
                    GetArchiveStorageStatusCompletedEventHandler value2 = (GetArchiveStorageStatusCompletedEventHandler)Delegate.Remove(getArchiveStorageStatusCompletedEventHandler, value);
                    getArchiveStorageStatusCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getArchiveStorageStatusCompletedHandler, value2, getArchiveStorageStatusCompletedEventHandler);
                }
                while (getArchiveStorageStatusCompletedHandler != getArchiveStorageStatusCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using GetVideoDeviceStatisticsAsync() completes.</para>
        /// </summary>
        /// <seealso cref="GetVideoDeviceStatisticsAsync(string, Guid[])" />
        public event GetVideoDeviceStatisticsCompletedEventHandler GetVideoDeviceStatisticsCompleted
        {
            add
            {
                var getVideoDeviceStatisticsCompletedHandler = this.getVideoDeviceStatisticsCompletedHandler;
                GetVideoDeviceStatisticsCompletedEventHandler getVideoDeviceStatisticsCompletedEventHandler;
                do
                {
                    getVideoDeviceStatisticsCompletedEventHandler = getVideoDeviceStatisticsCompletedHandler;
                    GetVideoDeviceStatisticsCompletedEventHandler value2 = (GetVideoDeviceStatisticsCompletedEventHandler)Delegate.Combine(getVideoDeviceStatisticsCompletedEventHandler, value);
                    getVideoDeviceStatisticsCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getVideoDeviceStatisticsCompletedHandler, value2, getVideoDeviceStatisticsCompletedEventHandler);
                }
                while (getVideoDeviceStatisticsCompletedHandler != getVideoDeviceStatisticsCompletedEventHandler);
            }
            remove
            {
                var getVideoDeviceStatisticsCompletedHandler = this.getVideoDeviceStatisticsCompletedHandler;
                GetVideoDeviceStatisticsCompletedEventHandler getVideoDeviceStatisticsCompletedEventHandler;
                do
                {
                    getVideoDeviceStatisticsCompletedEventHandler = getVideoDeviceStatisticsCompletedHandler;
                    GetVideoDeviceStatisticsCompletedEventHandler value2 = (GetVideoDeviceStatisticsCompletedEventHandler)Delegate.Remove(getVideoDeviceStatisticsCompletedEventHandler, value);
                    getVideoDeviceStatisticsCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getVideoDeviceStatisticsCompletedHandler, value2, getVideoDeviceStatisticsCompletedEventHandler);
                }
                while (getVideoDeviceStatisticsCompletedHandler != getVideoDeviceStatisticsCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using GetAudioDeviceStatisticsAsync() completes.</para>
        /// </summary>
        /// <seealso cref="GetAudioDeviceStatisticsAsync(string, Guid[])" />
        public event GetAudioDeviceStatisticsCompletedEventHandler GetAudioDeviceStatisticsCompleted
        {
            add
            {
                var getAudioDeviceStatisticsCompletedHandler = this.getAudioDeviceStatisticsCompletedHandler;
                GetAudioDeviceStatisticsCompletedEventHandler getAudioDeviceStatisticsCompletedEventHandler;
                do
                {
                    getAudioDeviceStatisticsCompletedEventHandler = getAudioDeviceStatisticsCompletedHandler;
                    GetAudioDeviceStatisticsCompletedEventHandler value2 = (GetAudioDeviceStatisticsCompletedEventHandler)Delegate.Combine(getAudioDeviceStatisticsCompletedEventHandler, value);
                    getAudioDeviceStatisticsCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getAudioDeviceStatisticsCompletedHandler, value2, getAudioDeviceStatisticsCompletedEventHandler);
                }
                while (getAudioDeviceStatisticsCompletedHandler != getAudioDeviceStatisticsCompletedEventHandler);
            }
            remove
            {
                var getAudioDeviceStatisticsCompletedHandler = this.getAudioDeviceStatisticsCompletedHandler;
                GetAudioDeviceStatisticsCompletedEventHandler getAudioDeviceStatisticsCompletedEventHandler;
                do
                {
                    getAudioDeviceStatisticsCompletedEventHandler = getAudioDeviceStatisticsCompletedHandler;
                    GetAudioDeviceStatisticsCompletedEventHandler value2 = (GetAudioDeviceStatisticsCompletedEventHandler)Delegate.Remove(getAudioDeviceStatisticsCompletedEventHandler, value);
                    getAudioDeviceStatisticsCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getAudioDeviceStatisticsCompletedHandler, value2, getAudioDeviceStatisticsCompletedEventHandler);
                }
                while (getAudioDeviceStatisticsCompletedHandler != getAudioDeviceStatisticsCompletedEventHandler);
            }
        }
        
        /// <summary>
        /// <para xml:lang="en">Event raised when an asynchronous operation invoked using GetMetadataDeviceStatisticsAsync() completes.</para>
        /// </summary>
        /// <seealso cref="GetMetadataDeviceStatisticsAsync(string, Guid[])" />
        public event GetMetadataDeviceStatisticsCompletedEventHandler GetMetadataDeviceStatisticsCompleted
        {
            add
            {
                var getMetadataDeviceStatisticsCompletedHandler = this.getMetadataDeviceStatisticsCompletedHandler;
                GetMetadataDeviceStatisticsCompletedEventHandler getMetadataDeviceStatisticsCompletedEventHandler;
                do
                {
                    getMetadataDeviceStatisticsCompletedEventHandler = getMetadataDeviceStatisticsCompletedHandler;
                    GetMetadataDeviceStatisticsCompletedEventHandler value2 = (GetMetadataDeviceStatisticsCompletedEventHandler)Delegate.Combine(getMetadataDeviceStatisticsCompletedEventHandler, value);
                    getMetadataDeviceStatisticsCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getMetadataDeviceStatisticsCompletedHandler, value2, getMetadataDeviceStatisticsCompletedEventHandler);
                }
                while (getMetadataDeviceStatisticsCompletedHandler != getMetadataDeviceStatisticsCompletedEventHandler);
            }
            remove
            {
                var getMetadataDeviceStatisticsCompletedHandler = this.getMetadataDeviceStatisticsCompletedHandler;
                GetMetadataDeviceStatisticsCompletedEventHandler getMetadataDeviceStatisticsCompletedEventHandler;
                do
                {
                    getMetadataDeviceStatisticsCompletedEventHandler = getMetadataDeviceStatisticsCompletedHandler;
                    GetMetadataDeviceStatisticsCompletedEventHandler value2 = (GetMetadataDeviceStatisticsCompletedEventHandler)Delegate.Remove(getMetadataDeviceStatisticsCompletedEventHandler, value);
                    getMetadataDeviceStatisticsCompletedHandler = System.Threading.Interlocked.CompareExchange(ref this.getMetadataDeviceStatisticsCompletedHandler, value2, getMetadataDeviceStatisticsCompletedEventHandler);
                }
                while (getMetadataDeviceStatisticsCompletedHandler != getMetadataDeviceStatisticsCompletedEventHandler);
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/GetVersion", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetVersion() {
            object[] results = this.Invoke("GetVersion", new object[0]);
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetVersion(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetVersion", new object[0], callback, asyncState);
        }
        
        public int EndGetVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetVersionAsync() {
            this.GetVersionAsync(null);
        }
        
        public void GetVersionAsync(object userState) {
            if ((this.GetVersionOperationCompleted == null)) {
                this.GetVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVersionOperationCompleted);
            }
            this.InvokeAsync("GetVersion", new object[0], this.GetVersionOperationCompleted, userState);
        }
        
        private void OnGetVersionOperationCompleted(object arg) {
            if ((this.getVersionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVersionCompletedHandler(this, new GetVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/StartStatusSession", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid StartStatusSession(string token) {
            object[] results = this.Invoke("StartStatusSession", new object[] {
                        token});
            return ((System.Guid)(results[0]));
        }
        
        public System.IAsyncResult BeginStartStatusSession(string token, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StartStatusSession", new object[] {
                        token}, callback, asyncState);
        }
        
        public System.Guid EndStartStatusSession(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        public void StartStatusSessionAsync(string token) {
            this.StartStatusSessionAsync(token, null);
        }
        
        public void StartStatusSessionAsync(string token, object userState) {
            if ((this.StartStatusSessionOperationCompleted == null)) {
                this.StartStatusSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartStatusSessionOperationCompleted);
            }
            this.InvokeAsync("StartStatusSession", new object[] {
                        token}, this.StartStatusSessionOperationCompleted, userState);
        }
        
        private void OnStartStatusSessionOperationCompleted(object arg) {
            if ((this.startStatusSessionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.startStatusSessionCompletedHandler(this, new StartStatusSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/StopStatusSession", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StopStatusSession(string token, System.Guid statusSessionId) {
            this.Invoke("StopStatusSession", new object[] {
                        token,
                        statusSessionId});
        }
        
        public System.IAsyncResult BeginStopStatusSession(string token, System.Guid statusSessionId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StopStatusSession", new object[] {
                        token,
                        statusSessionId}, callback, asyncState);
        }
        
        public void EndStopStatusSession(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void StopStatusSessionAsync(string token, System.Guid statusSessionId) {
            this.StopStatusSessionAsync(token, statusSessionId, null);
        }
        
        public void StopStatusSessionAsync(string token, System.Guid statusSessionId, object userState) {
            if ((this.StopStatusSessionOperationCompleted == null)) {
                this.StopStatusSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStopStatusSessionOperationCompleted);
            }
            this.InvokeAsync("StopStatusSession", new object[] {
                        token,
                        statusSessionId}, this.StopStatusSessionOperationCompleted, userState);
        }
        
        private void OnStopStatusSessionOperationCompleted(object arg) {
            if ((this.stopStatusSessionCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.stopStatusSessionCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/SubscribeEventStatus", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubscribeEventStatus(string token, System.Guid statusSessionId, System.Guid[] eventIds) {
            this.Invoke("SubscribeEventStatus", new object[] {
                        token,
                        statusSessionId,
                        eventIds});
        }
        
        public System.IAsyncResult BeginSubscribeEventStatus(string token, System.Guid statusSessionId, System.Guid[] eventIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubscribeEventStatus", new object[] {
                        token,
                        statusSessionId,
                        eventIds}, callback, asyncState);
        }
        
        public void EndSubscribeEventStatus(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SubscribeEventStatusAsync(string token, System.Guid statusSessionId, System.Guid[] eventIds) {
            this.SubscribeEventStatusAsync(token, statusSessionId, eventIds, null);
        }
        
        public void SubscribeEventStatusAsync(string token, System.Guid statusSessionId, System.Guid[] eventIds, object userState) {
            if ((this.SubscribeEventStatusOperationCompleted == null)) {
                this.SubscribeEventStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubscribeEventStatusOperationCompleted);
            }
            this.InvokeAsync("SubscribeEventStatus", new object[] {
                        token,
                        statusSessionId,
                        eventIds}, this.SubscribeEventStatusOperationCompleted, userState);
        }
        
        private void OnSubscribeEventStatusOperationCompleted(object arg) {
            if ((this.subscribeEventStatusCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeEventStatusCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/SubscribeDeviceStatus", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubscribeDeviceStatus(string token, System.Guid statusSessionId, System.Guid[] deviceIds) {
            this.Invoke("SubscribeDeviceStatus", new object[] {
                        token,
                        statusSessionId,
                        deviceIds});
        }
        
        public System.IAsyncResult BeginSubscribeDeviceStatus(string token, System.Guid statusSessionId, System.Guid[] deviceIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubscribeDeviceStatus", new object[] {
                        token,
                        statusSessionId,
                        deviceIds}, callback, asyncState);
        }
        
        public void EndSubscribeDeviceStatus(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SubscribeDeviceStatusAsync(string token, System.Guid statusSessionId, System.Guid[] deviceIds) {
            this.SubscribeDeviceStatusAsync(token, statusSessionId, deviceIds, null);
        }
        
        public void SubscribeDeviceStatusAsync(string token, System.Guid statusSessionId, System.Guid[] deviceIds, object userState) {
            if ((this.SubscribeDeviceStatusOperationCompleted == null)) {
                this.SubscribeDeviceStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubscribeDeviceStatusOperationCompleted);
            }
            this.InvokeAsync("SubscribeDeviceStatus", new object[] {
                        token,
                        statusSessionId,
                        deviceIds}, this.SubscribeDeviceStatusOperationCompleted, userState);
        }
        
        private void OnSubscribeDeviceStatusOperationCompleted(object arg) {
            if ((this.subscribeDeviceStatusCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeDeviceStatusCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/SubscribeHardwareStatus", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubscribeHardwareStatus(string token, System.Guid statusSessionId, System.Guid[] hardwareIds) {
            this.Invoke("SubscribeHardwareStatus", new object[] {
                        token,
                        statusSessionId,
                        hardwareIds});
        }
        
        public System.IAsyncResult BeginSubscribeHardwareStatus(string token, System.Guid statusSessionId, System.Guid[] hardwareIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubscribeHardwareStatus", new object[] {
                        token,
                        statusSessionId,
                        hardwareIds}, callback, asyncState);
        }
        
        public void EndSubscribeHardwareStatus(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SubscribeHardwareStatusAsync(string token, System.Guid statusSessionId, System.Guid[] hardwareIds) {
            this.SubscribeHardwareStatusAsync(token, statusSessionId, hardwareIds, null);
        }
        
        public void SubscribeHardwareStatusAsync(string token, System.Guid statusSessionId, System.Guid[] hardwareIds, object userState) {
            if ((this.SubscribeHardwareStatusOperationCompleted == null)) {
                this.SubscribeHardwareStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubscribeHardwareStatusOperationCompleted);
            }
            this.InvokeAsync("SubscribeHardwareStatus", new object[] {
                        token,
                        statusSessionId,
                        hardwareIds}, this.SubscribeHardwareStatusOperationCompleted, userState);
        }
        
        private void OnSubscribeHardwareStatusOperationCompleted(object arg) {
            if ((this.subscribeHardwareStatusCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeHardwareStatusCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/SubscribeConfigurationStatus", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubscribeConfigurationStatus(string token, System.Guid statusSessionId, bool subscribe) {
            this.Invoke("SubscribeConfigurationStatus", new object[] {
                        token,
                        statusSessionId,
                        subscribe});
        }
        
        public System.IAsyncResult BeginSubscribeConfigurationStatus(string token, System.Guid statusSessionId, bool subscribe, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubscribeConfigurationStatus", new object[] {
                        token,
                        statusSessionId,
                        subscribe}, callback, asyncState);
        }
        
        public void EndSubscribeConfigurationStatus(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SubscribeConfigurationStatusAsync(string token, System.Guid statusSessionId, bool subscribe) {
            this.SubscribeConfigurationStatusAsync(token, statusSessionId, subscribe, null);
        }
        
        public void SubscribeConfigurationStatusAsync(string token, System.Guid statusSessionId, bool subscribe, object userState) {
            if ((this.SubscribeConfigurationStatusOperationCompleted == null)) {
                this.SubscribeConfigurationStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubscribeConfigurationStatusOperationCompleted);
            }
            this.InvokeAsync("SubscribeConfigurationStatus", new object[] {
                        token,
                        statusSessionId,
                        subscribe}, this.SubscribeConfigurationStatusOperationCompleted, userState);
        }
        
        private void OnSubscribeConfigurationStatusOperationCompleted(object arg) {
            if ((this.subscribeConfigurationStatusCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeConfigurationStatusCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/GetStatus", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Status GetStatus(string token, System.Guid statusSessionId, int millisecondsTimeout) {
            object[] results = this.Invoke("GetStatus", new object[] {
                        token,
                        statusSessionId,
                        millisecondsTimeout});
            return ((Status)(results[0]));
        }
        
        public System.IAsyncResult BeginGetStatus(string token, System.Guid statusSessionId, int millisecondsTimeout, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetStatus", new object[] {
                        token,
                        statusSessionId,
                        millisecondsTimeout}, callback, asyncState);
        }
        
        public Status EndGetStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Status)(results[0]));
        }
        
        public void GetStatusAsync(string token, System.Guid statusSessionId, int millisecondsTimeout) {
            this.GetStatusAsync(token, statusSessionId, millisecondsTimeout, null);
        }
        
        public void GetStatusAsync(string token, System.Guid statusSessionId, int millisecondsTimeout, object userState) {
            if ((this.GetStatusOperationCompleted == null)) {
                this.GetStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusOperationCompleted);
            }
            this.InvokeAsync("GetStatus", new object[] {
                        token,
                        statusSessionId,
                        millisecondsTimeout}, this.GetStatusOperationCompleted, userState);
        }
        
        private void OnGetStatusOperationCompleted(object arg) {
            if ((this.getStatusCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getStatusCompletedHandler(this, new GetStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/GetCurrentDeviceStatus", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Status GetCurrentDeviceStatus(string token, System.Guid[] deviceIds) {
            object[] results = this.Invoke("GetCurrentDeviceStatus", new object[] {
                        token,
                        deviceIds});
            return ((Status)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCurrentDeviceStatus(string token, System.Guid[] deviceIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCurrentDeviceStatus", new object[] {
                        token,
                        deviceIds}, callback, asyncState);
        }
        
        public Status EndGetCurrentDeviceStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Status)(results[0]));
        }
        
        public void GetCurrentDeviceStatusAsync(string token, System.Guid[] deviceIds) {
            this.GetCurrentDeviceStatusAsync(token, deviceIds, null);
        }
        
        public void GetCurrentDeviceStatusAsync(string token, System.Guid[] deviceIds, object userState) {
            if ((this.GetCurrentDeviceStatusOperationCompleted == null)) {
                this.GetCurrentDeviceStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentDeviceStatusOperationCompleted);
            }
            this.InvokeAsync("GetCurrentDeviceStatus", new object[] {
                        token,
                        deviceIds}, this.GetCurrentDeviceStatusOperationCompleted, userState);
        }
        
        private void OnGetCurrentDeviceStatusOperationCompleted(object arg) {
            if ((this.getCurrentDeviceStatusCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCurrentDeviceStatusCompletedHandler(this, new GetCurrentDeviceStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/GetCurrentHardwareStatus", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Status GetCurrentHardwareStatus(string token, System.Guid[] hardwareIds) {
            object[] results = this.Invoke("GetCurrentHardwareStatus", new object[] {
                        token,
                        hardwareIds});
            return ((Status)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCurrentHardwareStatus(string token, System.Guid[] hardwareIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCurrentHardwareStatus", new object[] {
                        token,
                        hardwareIds}, callback, asyncState);
        }
        
        public Status EndGetCurrentHardwareStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Status)(results[0]));
        }
        
        public void GetCurrentHardwareStatusAsync(string token, System.Guid[] hardwareIds) {
            this.GetCurrentHardwareStatusAsync(token, hardwareIds, null);
        }
        
        public void GetCurrentHardwareStatusAsync(string token, System.Guid[] hardwareIds, object userState) {
            if ((this.GetCurrentHardwareStatusOperationCompleted == null)) {
                this.GetCurrentHardwareStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentHardwareStatusOperationCompleted);
            }
            this.InvokeAsync("GetCurrentHardwareStatus", new object[] {
                        token,
                        hardwareIds}, this.GetCurrentHardwareStatusOperationCompleted, userState);
        }
        
        private void OnGetCurrentHardwareStatusOperationCompleted(object arg) {
            if ((this.getCurrentHardwareStatusCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCurrentHardwareStatusCompletedHandler(this, new GetCurrentHardwareStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/GetRecorderStatus", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AttachAndConnectionState GetRecorderStatus(string token) {
            object[] results = this.Invoke("GetRecorderStatus", new object[] {
                        token});
            return ((AttachAndConnectionState)(results[0]));
        }
        
        public System.IAsyncResult BeginGetRecorderStatus(string token, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRecorderStatus", new object[] {
                        token}, callback, asyncState);
        }
        
        public AttachAndConnectionState EndGetRecorderStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AttachAndConnectionState)(results[0]));
        }
        
        public void GetRecorderStatusAsync(string token) {
            this.GetRecorderStatusAsync(token, null);
        }
        
        public void GetRecorderStatusAsync(string token, object userState) {
            if ((this.GetRecorderStatusOperationCompleted == null)) {
                this.GetRecorderStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecorderStatusOperationCompleted);
            }
            this.InvokeAsync("GetRecorderStatus", new object[] {
                        token}, this.GetRecorderStatusOperationCompleted, userState);
        }
        
        private void OnGetRecorderStatusOperationCompleted(object arg) {
            if ((this.getRecorderStatusCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getRecorderStatusCompletedHandler(this, new GetRecorderStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/GetRecordingStorageStatus", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StorageStatus[] GetRecordingStorageStatus(string token) {
            object[] results = this.Invoke("GetRecordingStorageStatus", new object[] {
                        token});
            return ((StorageStatus[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRecordingStorageStatus(string token, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRecordingStorageStatus", new object[] {
                        token}, callback, asyncState);
        }
        
        public StorageStatus[] EndGetRecordingStorageStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StorageStatus[])(results[0]));
        }
        
        public void GetRecordingStorageStatusAsync(string token) {
            this.GetRecordingStorageStatusAsync(token, null);
        }
        
        public void GetRecordingStorageStatusAsync(string token, object userState) {
            if ((this.GetRecordingStorageStatusOperationCompleted == null)) {
                this.GetRecordingStorageStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecordingStorageStatusOperationCompleted);
            }
            this.InvokeAsync("GetRecordingStorageStatus", new object[] {
                        token}, this.GetRecordingStorageStatusOperationCompleted, userState);
        }
        
        private void OnGetRecordingStorageStatusOperationCompleted(object arg) {
            if ((this.getRecordingStorageStatusCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getRecordingStorageStatusCompletedHandler(this, new GetRecordingStorageStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/GetArchiveStorageStatus", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StorageStatus[] GetArchiveStorageStatus(string token) {
            object[] results = this.Invoke("GetArchiveStorageStatus", new object[] {
                        token});
            return ((StorageStatus[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetArchiveStorageStatus(string token, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetArchiveStorageStatus", new object[] {
                        token}, callback, asyncState);
        }
        
        public StorageStatus[] EndGetArchiveStorageStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((StorageStatus[])(results[0]));
        }
        
        public void GetArchiveStorageStatusAsync(string token) {
            this.GetArchiveStorageStatusAsync(token, null);
        }
        
        public void GetArchiveStorageStatusAsync(string token, object userState) {
            if ((this.GetArchiveStorageStatusOperationCompleted == null)) {
                this.GetArchiveStorageStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArchiveStorageStatusOperationCompleted);
            }
            this.InvokeAsync("GetArchiveStorageStatus", new object[] {
                        token}, this.GetArchiveStorageStatusOperationCompleted, userState);
        }
        
        private void OnGetArchiveStorageStatusOperationCompleted(object arg) {
            if ((this.getArchiveStorageStatusCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getArchiveStorageStatusCompletedHandler(this, new GetArchiveStorageStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/GetVideoDeviceStatistics", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VideoDeviceStatistics[] GetVideoDeviceStatistics(string token, System.Guid[] deviceIds) {
            object[] results = this.Invoke("GetVideoDeviceStatistics", new object[] {
                        token,
                        deviceIds});
            return ((VideoDeviceStatistics[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetVideoDeviceStatistics(string token, System.Guid[] deviceIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetVideoDeviceStatistics", new object[] {
                        token,
                        deviceIds}, callback, asyncState);
        }
        
        public VideoDeviceStatistics[] EndGetVideoDeviceStatistics(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VideoDeviceStatistics[])(results[0]));
        }
        
        public void GetVideoDeviceStatisticsAsync(string token, System.Guid[] deviceIds) {
            this.GetVideoDeviceStatisticsAsync(token, deviceIds, null);
        }
        
        public void GetVideoDeviceStatisticsAsync(string token, System.Guid[] deviceIds, object userState) {
            if ((this.GetVideoDeviceStatisticsOperationCompleted == null)) {
                this.GetVideoDeviceStatisticsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVideoDeviceStatisticsOperationCompleted);
            }
            this.InvokeAsync("GetVideoDeviceStatistics", new object[] {
                        token,
                        deviceIds}, this.GetVideoDeviceStatisticsOperationCompleted, userState);
        }
        
        private void OnGetVideoDeviceStatisticsOperationCompleted(object arg) {
            if ((this.getVideoDeviceStatisticsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVideoDeviceStatisticsCompletedHandler(this, new GetVideoDeviceStatisticsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/GetAudioDeviceStatistics", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AudioDeviceStatistics[] GetAudioDeviceStatistics(string token, System.Guid[] deviceIds) {
            object[] results = this.Invoke("GetAudioDeviceStatistics", new object[] {
                        token,
                        deviceIds});
            return ((AudioDeviceStatistics[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAudioDeviceStatistics(string token, System.Guid[] deviceIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAudioDeviceStatistics", new object[] {
                        token,
                        deviceIds}, callback, asyncState);
        }
        
        public AudioDeviceStatistics[] EndGetAudioDeviceStatistics(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AudioDeviceStatistics[])(results[0]));
        }
        
        public void GetAudioDeviceStatisticsAsync(string token, System.Guid[] deviceIds) {
            this.GetAudioDeviceStatisticsAsync(token, deviceIds, null);
        }
        
        public void GetAudioDeviceStatisticsAsync(string token, System.Guid[] deviceIds, object userState) {
            if ((this.GetAudioDeviceStatisticsOperationCompleted == null)) {
                this.GetAudioDeviceStatisticsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAudioDeviceStatisticsOperationCompleted);
            }
            this.InvokeAsync("GetAudioDeviceStatistics", new object[] {
                        token,
                        deviceIds}, this.GetAudioDeviceStatisticsOperationCompleted, userState);
        }
        
        private void OnGetAudioDeviceStatisticsOperationCompleted(object arg) {
            if ((this.getAudioDeviceStatisticsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAudioDeviceStatisticsCompletedHandler(this, new GetAudioDeviceStatisticsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://videoos.net/2/XProtectCSRecorderStatus2/GetMetadataDeviceStatistics", RequestNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", ResponseNamespace="http://videoos.net/2/XProtectCSRecorderStatus2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MetadataDeviceStatistics[] GetMetadataDeviceStatistics(string token, System.Guid[] deviceIds) {
            object[] results = this.Invoke("GetMetadataDeviceStatistics", new object[] {
                        token,
                        deviceIds});
            return ((MetadataDeviceStatistics[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetMetadataDeviceStatistics(string token, System.Guid[] deviceIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMetadataDeviceStatistics", new object[] {
                        token,
                        deviceIds}, callback, asyncState);
        }
        
        public MetadataDeviceStatistics[] EndGetMetadataDeviceStatistics(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((MetadataDeviceStatistics[])(results[0]));
        }
        
        public void GetMetadataDeviceStatisticsAsync(string token, System.Guid[] deviceIds) {
            this.GetMetadataDeviceStatisticsAsync(token, deviceIds, null);
        }
        
        public void GetMetadataDeviceStatisticsAsync(string token, System.Guid[] deviceIds, object userState) {
            if ((this.GetMetadataDeviceStatisticsOperationCompleted == null)) {
                this.GetMetadataDeviceStatisticsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMetadataDeviceStatisticsOperationCompleted);
            }
            this.InvokeAsync("GetMetadataDeviceStatistics", new object[] {
                        token,
                        deviceIds}, this.GetMetadataDeviceStatisticsOperationCompleted, userState);
        }
        
        private void OnGetMetadataDeviceStatisticsOperationCompleted(object arg) {
            if ((this.getMetadataDeviceStatisticsCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMetadataDeviceStatisticsCompletedHandler(this, new GetMetadataDeviceStatisticsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
