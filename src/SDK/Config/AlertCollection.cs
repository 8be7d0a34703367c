/*
 * Builds the set of alerts for a system from two sources: the alert types in its configuration and
 * its input events. Each Alert is kept in a list, which sets the foreach order, and in a
 * Guid-keyed dictionary used by the indexer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using VideoOS.Platform.SDK.Interface;


namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Collection of alerts
    /// </summary>
    public class AlertCollection
    {
        // Loosely bound collection
        private List<Alert> _list = new List<Alert>();
        /// <summary>
        /// Holds the same Alert objects as _list, keyed by id. The indexer throws
        /// KeyNotFoundException for an absent id, so internal callers can test with ContainsKey
        /// first.
        /// </summary>
        private Dictionary<Guid,Alert> _alerts = new Dictionary<Guid,Alert>();
        internal AlertCollection()
        {
        }
        /// <summary>
        /// Internal constructor
        /// </summary>
        internal AlertCollection(ISystemInfo systemInfo)
        {
            // A null system info or configuration leaves both containers empty, and input events
            // are skipped too.
            if (systemInfo == null) return;
            if (systemInfo.ConfigurationInfo == null) return;

            foreach (IAlertTypeInfo alertTypeInfo in systemInfo.ConfigurationInfo.AlertTypes)
            {
                Alert addedAlert = new Alert(alertTypeInfo.AlertTypeId, systemInfo, alertTypeInfo.Name);
                _list.Add(addedAlert);
                _alerts[alertTypeInfo.AlertTypeId] = addedAlert;
            }

            // Input events are added after alert types, so a Guid found in both sources maps to
            // the input event's Alert in the dictionary while the list holds both objects.
            foreach (KeyValuePair<Guid,InputEvent> kvp in systemInfo.Events.InputEvents)
            {
                Alert addedAlert = new Alert(kvp.Key, systemInfo, kvp.Value.Name);
                _list.Add(addedAlert);
                _alerts[kvp.Key] = addedAlert;
            }
        }

        /// <summary>
        /// Access alert via dictionary access
        /// </summary>
        public Alert this[Guid id] { get { return _alerts[id]; } }

        internal bool ContainsKey(Guid id) { return _alerts.ContainsKey(id); }

        /// <summary>
        /// Foreach support
        /// </summary>
        /// <returns>Enumerator</returns>
        public IEnumerator<Alert> GetEnumerator() { return _list.GetEnumerator(); }

    }
}
