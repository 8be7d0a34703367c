/*
 * Converts an incoming event into a new Alarm, choosing the mapping by the event's runtime type.
 * Plain event data gets its header, sequence times and snapshots copied and is marked New.
 * Analytics events have their matching fields assigned one to one, and any other event yields an
 * alarm carrying only the header. A null event gives a null alarm, and decoded images are
 * re-encoded as JPEG through the private helper before being stored as snapshots.
 */
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.Util
{
    internal static class AlarmBuilder
    {
        internal static Data.Alarm CreateAlarmFromEvent(Data.BaseEvent baseEvent)
        {
            Data.Alarm alarm = null;
            if (baseEvent != null)
            {
                if (baseEvent is Data.EventData)
                {
                    Data.EventData ev = baseEvent as Data.EventData;
                    if (ev != null)
                    {
                        // Only this branch sets State to New; the analytics and fallback branches
                        // leave State at whatever the Alarm constructor gives.
                        alarm = new Data.Alarm();
                        alarm.EventHeader = ev.EventHeader;
                        if (ev.EventSequence != null)
                        {
                            alarm.StartTime = ev.EventSequence.StartDateTime;
                            alarm.EndTime = ev.EventSequence.EndDateTime;
                            // Decoded images go into the list first, each with its pixel size and
                            // JPEG-encoded bytes; raw JPEG buffers from SnapshotJPEGs are appended
                            // after them in the same list.
                            if (ev.EventSequence.SnapshotImages != null)
                            {
                                alarm.SnapshotList = new Data.SnapshotList();
                                foreach (System.Drawing.Image image in ev.EventSequence.SnapshotImages)
                                {
                                    Data.Snapshot snapshot = new Data.Snapshot();
                                    snapshot.Height = (uint)image.Height;
                                    snapshot.Width = (uint)image.Width;
                                    snapshot.Image = ImageToBytes(image);
                                    // The size is the length of the re-encoded JPEG, so it can
                                    // differ from the size of the image's original file.
                                    snapshot.SizeInBytes = (uint)snapshot.Image.Length;
                                    alarm.SnapshotList.Add(snapshot);
                                }
                            }
                            if (ev.EventSequence.SnapshotJPEGs != null)
                            {
                                // The list may already exist from the decoded-image loop above; it
                                // is created here only when that loop did not run.
                                if (alarm.SnapshotList == null)
                                    alarm.SnapshotList = new Data.SnapshotList();
                                foreach (byte[] image in ev.EventSequence.SnapshotJPEGs)
                                {
                                    // Raw JPEG snapshots get no Height or Width, only the bytes
                                    // and their length.
                                    Data.Snapshot snapshot = new Data.Snapshot();
                                    snapshot.Image = image;
                                    snapshot.SizeInBytes = (uint)image.Length;
                                    alarm.SnapshotList.Add(snapshot);
                                }
                            }
                        }
                        alarm.State = Data.Alarm.AlarmState.New;
                    }
                }
                else if (baseEvent is Data.AnalyticsEvent)
                {
                    Data.AnalyticsEvent ev = baseEvent as Data.AnalyticsEvent;
                    // The listed fields are assigned directly from the analytics event; unlike the
                    // EventData path, no JPEG encoding and no State assignment happen here.
                    if (ev != null)
                        alarm = new Data.Alarm
                        {
                            EventHeader = ev.EventHeader,
                            Count = ev.Count,
                            Description = ev.Description,
                            EndTime = ev.EndTime,
                            Location = ev.Location,
                            ObjectList = ev.ObjectList,
                            ReferenceList = ev.ReferenceList,
                            RuleList = ev.RuleList,
                            SnapshotList = ev.SnapshotList,
                            StartTime = ev.StartTime,
                            Vendor = ev.Vendor
                        };
                }
                else
                {
                    alarm = new Data.Alarm();
                    alarm.EventHeader = baseEvent.EventHeader;
                }
            }
            return alarm;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000")]    //stream will be disposed after use.
        static private byte[] ImageToBytes(System.Drawing.Image image)
        {
            if (image == null)
                return null;
            // Encodes as JPEG whatever the image's source format; ToArray returns the whole stream
            // content, and Close releases the stream before the bytes are returned.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            ms.Seek(0, System.IO.SeekOrigin.Begin);
            byte[] buffer = ms.ToArray();
            ms.Close();
            return buffer;
        }
    }
}
