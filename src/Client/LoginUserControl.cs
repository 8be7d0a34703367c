using System;
using System.Windows;
using System.Windows.Controls;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Base class for login user controls which are connected to login plugins. Display custom login options
    /// customizable to the login plugin
    /// </summary>
    public abstract class LoginUserControl : UserControl
    {
        /// <summary>
        /// Gets or sets any progress indication (value between 0 to 100). When setting this, the areas
        /// supposed to display the progress (progress bar, etc.) should also be made visible.
        /// </summary>
        public double Progress
        {
            // Expected range is 0 to 100, but nothing here clamps the value.
            get { return (double)GetValue(ProgressProperty); }
            set { SetValue(ProgressProperty, value); }
        }

        /// <summary>
        /// Gets or sets any message indication progress. When setting this, the areas
        /// supposed to display the progress message should also be made visible.
        /// </summary>
        public string ProgressMessage
        {
            get { return (string)GetValue(ProgressMessageProperty); }
            set { SetValue(ProgressMessageProperty, value); }
        }

        /// <summary>
        /// Gets or sets messages indicating errors. When setting this, the areas supposed to display
        /// the error should also be made visible.
        /// </summary>
        public string ErrorMessage
        {
            get { return (string)GetValue(ErrorMessageProperty); }
            set { SetValue(ErrorMessageProperty, value); }
        }

        /// <summary>
        /// Is called when the control should initialize. Called before Visibility is set.
        /// </summary>
        public abstract void Init();


        /// <summary>
        /// Event that can be sent to enable Next/Ok button in the login dialog.
        /// </summary>
        public event EventHandler Completed = delegate { };

        /// <summary>
        /// Event that is sent to provide a login implementation of how to use the progress indicator.
        /// </summary>
        public event EventHandler ProgressChanged = delegate { };

        /// <summary>
        /// Event that is sent to provide a login implementation of how to use the text indicating progress.
        /// </summary>
        public event EventHandler ProgressMessageChanged = delegate { };

        /// <summary>
        /// Event that is sent to provide a login implementation of how to use the error text.
        /// </summary>
        public event EventHandler ErrorMessageChanged = delegate { };

        /// <summary>
        /// Signal that login is completed - Next or Ok can be pressed without validating. 
        /// </summary>
        public void SignalCompleted()
        {
            // Completed starts as an empty delegate, so raising it without subscribers cannot
            // throw a null reference exception.
            Completed(this, new EventArgs());
        }

        #region Private
        /// <summary>
        /// Every change to the dependency property raises ProgressChanged, including changes made
        /// through bindings or styles, not only through the CLR setter.
        /// </summary>
        public static readonly DependencyProperty ProgressProperty =
                DependencyProperty.Register("Progress", typeof(double), typeof(LoginUserControl),
                                        new PropertyMetadata((o, args) =>
                                            ((LoginUserControl)o).ProgressChanged(o, new EventArgs())));


        /// <summary>
        /// Same pattern: any change to ProgressMessage raises ProgressMessageChanged.
        /// </summary>
        public static readonly DependencyProperty ProgressMessageProperty =
                DependencyProperty.Register("ProgressMessage", typeof(string), typeof(LoginUserControl),
                                        new PropertyMetadata((o, args) =>
                                            ((LoginUserControl)o).ProgressMessageChanged(o, new EventArgs())));

        /// <summary>
        /// Same pattern: any change to ErrorMessage raises ErrorMessageChanged.
        /// </summary>
        public static readonly DependencyProperty ErrorMessageProperty =
                DependencyProperty.Register("ErrorMessage", typeof(string), typeof(LoginUserControl),
                                        new PropertyMetadata((o, args) =>
                                            ((LoginUserControl)o).ErrorMessageChanged(o, new EventArgs())));

        #endregion

    }
}
