#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Base class for data sources related to an item.
    /// </summary>
    public abstract class DataSource
    {
        /// <summary>
        /// Create an instance of the DataSource class.
        /// </summary>
        /// <param name="item">Item to relate the datasource to.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214")]
        protected DataSource(Item item)
        {
            // The virtual Item setter is called from the constructor, so an override runs before
            // the derived constructor body.
            Item = item;
        }

        /// <summary>
        /// Initialize the data source.
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// Close the data source.
        /// </summary>
        public virtual void Close()
        {
        }

        /// <summary>
        /// The item this data source is related to.
        /// </summary>
        public virtual Item Item { get; set; }

        /// <summary>
        /// Get all data types supported by this data source.
        /// </summary>
        /// <returns>List of all supported data types.</returns>
        public virtual List<DataType> GetTypes()
        {
            // Default implementations return empty results, so subclasses override only the parts
            // they support.
            return new List<DataType>();
        }

        /// <summary>
        /// Get data around the given time.
        /// </summary>
        public virtual List<object> GetData(DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter)
        {
            return new List<object>();
        }

        /// <summary>
        /// Get data of a given type around the given time.
        /// </summary>
        public virtual List<object> GetData(DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter, Guid typeOfData)
        {
            // The typed overload ignores typeOfData unless it is overridden.
            return GetData(dateTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter);
        }

        /// <summary>
        /// Get data around the given time asynchronously.
        /// </summary>
        public virtual void GetDataAsync(object asyncState, DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter, AsyncCallbackHandler resultCallbackHandler)
        {
            // The callback is invoked synchronously on the caller's thread.
            resultCallbackHandler(new List<object>(), asyncState);
        }

        /// <summary>
        /// Get data of a given type around the given time asynchronously.
        /// </summary>
        public virtual void GetDataAsync(object asyncState, DateTime dateTime, TimeSpan maxTimeBefore, int maxCountBefore, TimeSpan maxTimeAfter, int maxCountAfter, Guid typeOfData, AsyncCallbackHandler resultCallbackHandler)
        {
            GetDataAsync(asyncState, dateTime, maxTimeBefore, maxCountBefore, maxTimeAfter, maxCountAfter, resultCallbackHandler);
        }

        /// <summary>
        /// Send a command to the data source.
        /// </summary>
        /// <returns>The command result.</returns>
        public virtual string Command(object objectData, string command, string[] args)
        {
            return "";
        }
    }
}
