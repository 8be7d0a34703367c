/*
 * Defines the XML form of a sequence list: Sequences holds a flat run of Sequence elements. Each
 * Sequence carries StartTime, EndTime and TimeStamp as string attributes converted through
 * TimeConverter, with Get/Set methods giving code direct DateTime access. The start and end
 * setters convert Local times to UTC. The TimeStamp setter and the Set methods store values as
 * given.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VideoOS.Platform.SDK.Mobile.MetaChannel
{
    public class Sequences
    {
        public const string SequencesName = "Sequence";

        [XmlElement(ElementName = SequencesName)]
        public List<Sequence> SequenceList { get; set; }        

        public Sequences()
        {
            InternalInit();
        }

        private void InternalInit()
        {
            // Creating the list up front means deserialization adds into it, and a response with
            // no Sequence elements gives an empty list rather than null.
            SequenceList = new List<Sequence>();
        }       
    }

    public class Sequence
    {
        // The StartTime node name
        public const string StartTimeName = "StartTime";
        // The EndTime node name
        public const string EndTimeName = "EndTime";
        // The TimeStamp node name
        public const string TimeStampName = "TimeStamp";

        private DateTime _startTime;
        private DateTime _endTime;
        private DateTime _timeStamp;

        [XmlAttribute(AttributeName = StartTimeName)]
        public string StartTime
        {
            get
            {
                return TimeConverter.ToMilisecString(_startTime);
            }
            set
            {                
                _startTime = TimeConverter.FromString(value);
                // Only a Local kind is converted. Utc and Unspecified values from TimeConverter
                // are kept unchanged. SetStartTime bypasses this conversion.
                if (_startTime.Kind == DateTimeKind.Local)
                    _startTime = _startTime.ToUniversalTime();
            }
        }

        public DateTime GetStartTime()
        {
            return _startTime;
        }

        public void SetStartTime(DateTime startTime)
        {
            _startTime = startTime;
        }


        [XmlAttribute(AttributeName = EndTimeName)]
        public string EndTime
        {
            get
            {
                return TimeConverter.ToMilisecString(_endTime);
            }
            set
            {
                _endTime = TimeConverter.FromString(value);
                // Converts to UTC in the same way as StartTime. SetEndTime stores its argument
                // without conversion.
                if (_endTime.Kind == DateTimeKind.Local)
                    _endTime = _endTime.ToUniversalTime();
            }
        }

        public DateTime GetEndTime()
        {
            return _endTime;
        }

        public void SetEndTime(DateTime endTime)
        {
            _endTime = endTime;
        }


        [XmlAttribute(AttributeName = TimeStampName)]
        public string TimeStamp
        {
            get
            {
                return TimeConverter.ToMilisecString(_timeStamp);
            }
            set
            {
                // Unlike StartTime and EndTime, the parsed timestamp is stored with whatever kind
                // TimeConverter returns.
                _timeStamp = TimeConverter.FromString(value);
            }
        }

        public DateTime GetTimeStamp()
        {
            return _timeStamp;
        }

        public void SetTimeStamp(DateTime timeStamp)
        {
            _timeStamp = timeStamp;
        }

        public Sequence()
        {
            InternalInit();
        }

        public Sequence(DateTime startTime, DateTime endTime, DateTime timeStamp)
        {
            InitFrom(startTime, endTime, timeStamp);
        }

        private void InternalInit()
        {
            // All three times start at DateTime.MinValue, so an unset attribute serializes as the
            // converted form of MinValue.
            _startTime = _endTime = _timeStamp = DateTime.MinValue;
        }


        public void InitFrom(DateTime startTime, DateTime endTime, DateTime timeStamp)
        {
            _startTime = startTime;
            _endTime = endTime;
            _timeStamp = timeStamp;
        }
    }
}
