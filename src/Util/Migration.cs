/*
 * Converts server event messages into newer message forms. Initialize registers up to two
 * receivers with the EnvironmentManager: one, only while NewEventMigrate is true, turns each
 * Server.EventCommand into Server.NewEventCommand or Server.NewAlarmAsEventCommand depending on
 * the type of its Data; the other splits each Server.NewEventsIndication into one
 * Server.NewEventIndication per element. The two static fields hold the registration objects, so
 * repeated calls register nothing new.
 */
using VideoOS.Platform.Data;
using VideoOS.Platform.Messaging;
using System;
using System.Collections;
using System.Collections.Generic;

// NewEvent migration support

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Migrate handling of messages for events
    /// </summary>
    public class Migration
    {
        /// <summary>
        /// The command based EventCommand messages should be migrated to NewEventCommand messages
        /// </summary>
        public static bool NewEventMigrate = true;

        /// <summary>
        /// NewEventMigrate is read only when Initialize runs, so changing the flag later neither
        /// adds nor removes this receiver.
        /// </summary>
        private static object _msgObj = null;
        private static object _newEventRef = null;

        /// <summary>
        /// Called as early as possible to verify if NewEvents is in use - if so - 
        /// the incoming Server.EventCommand messages are converted to Server.NewEvents message
        /// </summary>
        public static void Initialize()
        {
            if (EnvironmentManager.Instance != null)
            {
                if (NewEventMigrate && _msgObj == null)
                    _msgObj =
                        EnvironmentManager.Instance.RegisterReceiver(BaseEventHandler,
                                                                     new MessageIdFilter("Server.EventCommand"));
                // Runs even when NewEventMigrate is false, so batched event indications are still
                // split.
                InitCheckForMigration();
            }
        }

        private static object BaseEventHandler(Message message, FQID dest, FQID source)
        {
            try
            {
                EventData ed = message.Data as EventData;
                if (ed != null)
                {
                    // The new message reuses the same Data, related FQID and reason, and is sent
                    // to the same destination and source as the original.
                    Message msg = new Message("Server.NewEventCommand", message.RelatedFQID, message.Data, message.Reason);
                    EnvironmentManager.Instance.SendMessage(msg, dest, source);
                }
                else if (message.Data is AnalyticsEvent ae)
                {
                    // AnalyticsEvent data is copied field by field into a new Alarm; only the
                    // fields listed here are carried over.
                    Alarm alarm = new Alarm()
                    {
                        EventHeader = ae.EventHeader,
                        Count = ae.Count,
                        Description = ae.Description,
                        EndTime = ae.EndTime,
                        ExtensionData = ae.ExtensionData,
                        Location = ae.Location,
                        ObjectList = ae.ObjectList,
                        ReferenceList = ae.ReferenceList,
                        RuleList = ae.RuleList,
                        SnapshotList = ae.SnapshotList,
                        StartTime = ae.StartTime,
                        Vendor = ae.Vendor,
                    };
                    Message msg = new Message("Server.NewAlarmAsEventCommand", message.RelatedFQID, alarm, message.Reason);
                    EnvironmentManager.Instance.SendMessage(msg, dest, source);
                }
                else
                {
                    // Other Data types are only logged; nothing is forwarded.
                    EnvironmentManager.Instance.Log(false, "EventCommand handling", "Unknown class in the Data field", message);
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("BaseEventHandler", ex);
            }
            // Every path returns null, including after an exception, which is reported and not
            // rethrown.
            return null;
        }

        internal static void InitCheckForMigration()
        {
            if (_newEventRef == null)
                _newEventRef = EnvironmentManager.Instance.RegisterReceiver(NewEventsHandler,
                                                                            new MessageIdFilter("Server.NewEventsIndication"));
        }

        private static object NewEventsHandler(Message message, FQID dest, FQID source)
        {
            try
            {
                // The pattern matches, through covariance, arrays and generic collections of
                // reference types; a collection of value types or a non-generic collection does
                // not match and is dropped without a log entry. Each element is posted as its own
                // message, in enumeration order.
                if (message.Data is IEnumerable<object> enumerator)
                {
                    foreach (object o in enumerator)
                    {
                        Message msg = new Message("Server.NewEventIndication");
                        msg.Data = o;
                        EnvironmentManager.Instance.PostMessage(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler("NewEventsHandler: Event not forwarded to NewEventIndication receivers", ex);
            }
            return null;
        }
    }

}
