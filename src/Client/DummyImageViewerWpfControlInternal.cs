using System;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// "Interactionlogic for DummyImageViewerWpfControlInternal   in DummyImageViewerWpfControlInternal.xaml"
    /// </summary>
    internal partial class DummyImageViewerWpfControlInternal : ImageViewerWpfControlInternal
    {
        /// <summary/>
        public DummyImageViewerWpfControlInternal(WindowInformation windowInformation) :
            base(windowInformation)
        {
            // Builds the XAML-defined visual tree from the generated partial class. It runs after
            // the base constructor has taken the window information.
            InitializeComponent();
        }

        /// <summary/>
        public override bool EnableBrowseMode
        {
            // The value is only stored. Browse mode is not entered, and StartBrowse is empty as
            // well.
            get;
            set;
        }

        /// <summary/>
        public override bool EnableSetupMode
        {
            // The value is kept with no side effect. StartSetup does nothing either.
            get;
            set;
        }

        /// <summary/>
        public override bool EnableMouseControlledPtz 
        {
            // The value is kept, but this class has no mouse or PTZ handling.
            get;
            set;
        }

        /// <summary/>
        public override bool Selected
        { 
            // The value is stored and read back. Nothing in this class reacts to it.
            get;
            set;
        }

        /// <summary/>
        public override bool Hidden
        { 
            get;
            set;
        }

        /// <summary/>
        public override bool Maximized
        {
            // The value is stored only. This class changes no layout when it is set.
            get;
            set;
        }

        /// <summary/>
        public override FQID CameraFQID 
        {
            // The value is stored, but Connect is empty, so this camera is never contacted.
            get;
            set;
        }

        /// <summary/>
        public override bool ShowImageViewer 
        {
            get;
            set;
        }

        /// <summary/>
        public override string InfoText
        {
            // The value is kept in the property, and this class uses it nowhere else.
            get;
            set;
        }

        /// <summary/>
        public override event EventHandler<ImageOrPaintInfoChangedEventArgs> ImageOrPaintInfoChanged = delegate { };

        /// <summary/>
        public override event EventHandler<ConnectResponseEventArgs> ConnectResponseReceived = delegate { };

        /// <summary/>
        public override event EventHandler<ImageDisplayedEventArgs> ImageDisplayed = delegate { };

        /// <summary/>
        public override event EventHandler<RecordedImageReceivedEventArgs> RecordedImageReceived = delegate { };

        /// <summary/>
        public override event EventHandler<LiveStreamInformationReceivedEventArgs> LiveStreamInformationReceived = delegate { };

        /// <summary/>
        public override void ClearOverlay(int id)
        {
        }

        /// <summary/>
        public override void Close()
        {
        }

        /// <summary/>
        public override void Connect()
        {
        }

        /// <summary/>
        public override void Disconnect()
        {
        }

        /// <summary/>
        public override void Initialize()
        {
        }

        /// <summary/>
        public override void SetOverlay(System.Drawing.Bitmap bitmap, int id, bool keepAspectRatio, bool scaleWithDigitalZoom, bool scaleOverlay, double scaleFactor, System.Windows.VerticalAlignment verticalAlignment, System.Windows.HorizontalAlignment horizontalAlignment, double absolutePositionX, double absolutePositionY)
        {
        }

        /// <summary/>
        public override void StartBrowse()
        {
        }

        /// <summary/>
        public override void StartLive()
        {
        }

        /// <summary/>
        public override void StartSetup()
        {
        }

        /// <summary/>
        public override void UpdateStates()
        {
        }
    }
}
