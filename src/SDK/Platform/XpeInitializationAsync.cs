/*
 * Three small holder classes capture, at construction, the calling thread together with a handler
 * delegate, a Control, an opaque caller reference and, for two of them, the lookup key.
 * Thread.CurrentThread is read in each constructor, so each container records whichever thread
 * created it as the caller. All fields are set only in the constructors and exposed through
 * get-only properties, so a container does not change after it is built.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using static VideoOS.Platform.SDK.Environment;
using VideoOS.Platform.Client;
using VideoOS.Platform.Messaging;



namespace VideoOS.Platform.SDK.Platform
{
    /// <summary>
    /// This is an internal thread container class, because we need the thread handling also *after* the thread has finished.
    /// </summary>
    internal class ThreadPoolContainer
    {
        /// <summary>
        /// This is the thread that ran the constructor, not the thread that later reads the
        /// container.
        /// </summary>
        private Thread _callerThread;
        /// <summary>
        /// Stored and returned unchanged; nothing in these classes interprets it.
        /// </summary>
        private object _callerReference;
        private AsyncItemsHandler _handler;
        private Control _control;
        
        internal ThreadPoolContainer(AsyncItemsHandler handler, Control control, object callerReference)
        {
            _callerThread = Thread.CurrentThread;
            _handler = handler;
            _callerReference = callerReference;
            _control = control;
        }

        internal Thread CallerThread
        {
            get { return _callerThread; }
        }
        internal object CallerReference
        {
            get { return _callerReference; }
        }
        internal AsyncItemsHandler AsyncItemsHandler
        {
            get { return _handler; }
        }
        internal Control Control
        {
            get { return _control; }
        }
    }

    /// <summary>
    /// Same shape as ThreadPoolContainer, but holds an AsyncItemHandler and the FQID to look up.
    /// </summary>
    internal class AsyncLokupItemContainer
    {
        private Thread _callerThread;
        private object _callerReference;
        private AsyncItemHandler _handler;
        private Control _control;
        private FQID _fqid;

        internal AsyncLokupItemContainer(AsyncItemHandler handler, Control control, object callerReference, FQID fqid)
        {
            _callerThread = Thread.CurrentThread;
            _handler = handler;
            _callerReference = callerReference;
            _control = control;
            _fqid = fqid;
        }

        internal Thread CallerThread
        {
            get { return _callerThread; }
        }
        internal object CallerReference
        {
            get { return _callerReference; }
        }
        internal AsyncItemHandler AsyncItemHandler
        {
            get { return _handler; }
        }
        internal Control Control
        {
            get { return _control; }
        }
        internal FQID FQID
        {
            get { return _fqid; }
        }
    }

    /// <summary>
    /// Holds an AsyncItemsHandler and the Category to look up; the constructor parameter named id
    /// is that Category.
    /// </summary>
    internal class AsyncLookupCategoryContainer
    {
        private Thread _callerThread;
        private object _callerReference;
        private AsyncItemsHandler _handler;
        private Control _control;
        private VideoOS.Platform.Admin.Category _category;

        internal AsyncLookupCategoryContainer(AsyncItemsHandler handler, Control control, object callerReference, VideoOS.Platform.Admin.Category id)
        {
            _callerThread = Thread.CurrentThread;
            _handler = handler;
            _callerReference = callerReference;
            _control = control;
            _category = id;
        }

        internal Thread CallerThread
        {
            get { return _callerThread; }
        }
        internal object CallerReference
        {
            get { return _callerReference; }
        }
        /// <summary>
        /// Despite its name, this property returns the AsyncItemsHandler passed to the constructor,
        /// the same delegate type ThreadPoolContainer uses.
        /// </summary>
        internal AsyncItemsHandler AsyncItemHandler
        {
            get { return _handler; }
        }
        internal Control Control
        {
            get { return _control; }
        }
        internal VideoOS.Platform.Admin.Category Category
        {
            get { return _category; }
        }
    }
}
