using System;
using System.Collections;
using System.Collections.Generic;

namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// List used for collecting and iterating items.
    /// </summary>
    /// <typeparam name="T">The type to be collecting.</typeparam>
    public class InternalList<T> : IEnumerable<T>
    {
        /// <summary>
        /// All access to this list happens under lock(this), so outside code that locks the same
        /// instance shares that lock with these members.
        /// </summary>
        private readonly List<T> _listOfTypes;

        /// <summary>
        /// Initializes a new instance of the <see cref="InternalList{T}"/> class.
        /// </summary>
        internal InternalList()
        {
            _listOfTypes = new List<T>();
        }

        /// <summary>
        /// Gets the number of contained items.
        /// </summary>
        public int Count
        {
            get
            {
                lock (this)
                    return _listOfTypes.Count;
            }
        }

        /// <summary>
        /// Returns an item based on a specific index.
        /// </summary>
        /// <param name="index">The index where this item should be fetched from.</param>
        /// <exception cref="ArgumentOutOfRangeException">If <paramref name="index"/>
        /// is out of range.</exception>
        /// <returns>Type T item from the list.</returns>
        public T this[int index]
        {
            get
            {
                // An index that is out of range throws ArgumentOutOfRangeException, and the lock
                // is still released.
                lock (this)
                    return _listOfTypes[index];
            }
        }

        /// <summary>
        /// Determines whether an item is in the list.
        /// </summary>
        /// <param name="item"> The object to locate in the list.</param>
        /// <returns><see langword="true"/> if value is found in the list; otherwise, <see langword="false"/>.</returns>
        public bool Contains(T item)
        {
            lock (this)
                return _listOfTypes.Contains(item);
        }

        /// <summary>
        /// Returns an array of all the items in the list.
        /// </summary>
        /// <returns>An array of all the items in the list.</returns>
        public T[] ToArray()
        {
            // Copies under the lock, so the returned array never changes with later edits to the
            // list.
            lock (this)
                return _listOfTypes.ToArray();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the list.
        /// </summary>
        /// <returns>An System.Collections.Generic.IEnumerator&lt;T&gt; object, class of type T.</returns>
        public IEnumerator<T> GetEnumerator()
        {
            // The lock covers only creating the enumerator; iterating it happens outside the lock,
            // and an Add, Remove or Clear during that walk makes the enumerator throw. Use ToArray
            // for a stable snapshot.
            lock (this)
                return _listOfTypes.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the list.
        /// </summary>
        /// <returns>Returns an System.Collections.IEnumerator object which is type unsafe version.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            lock (this)
                return ((IEnumerable)_listOfTypes).GetEnumerator();
        }

        /// <summary>
        /// Adds an item to the list.
        /// </summary>
        /// <param name="item">The object to add to the list.</param>
        internal void Add(T item)
        {
            // Add, Remove and Clear are internal, so outside the assembly the list can be read but
            // not changed.
            lock (this)
                _listOfTypes.Add(item);
        }

        /// <summary>
        /// Removes an item from the list.
        /// </summary>
        /// <param name="item">The object to remove.</param>
        /// <returns><see langword="true"/> if item is successfully removed; otherwise, <see langword="false"/>.
        /// This method also returns <see langword="false"/> if item is not found in the list.</returns>
        internal bool Remove(T item)
        {
            // Removes only the first matching item, using the default equality of T; duplicates
            // after it stay in the list.
            lock (this)
                return _listOfTypes.Remove(item);
        }

        /// <summary>
        /// Clears the list.
        /// </summary>
        internal void Clear()
        {
            lock (this)
                _listOfTypes.Clear();
        }
    }
}
