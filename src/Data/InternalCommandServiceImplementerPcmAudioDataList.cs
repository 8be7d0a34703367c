/*
 * Supplies the PCM audio data-list lookups by pointing them at the shared InternalCommandService
 * instance, and attaches the settings given at construction to each returned list and every item
 * in it. The after and before lookups are null delegates, OnData does nothing, and Convertor
 * routes results through ApplyPcmSourceSettings.
 */
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Data
{
    internal class InternalCommandServiceImplementerPcmAudioDataList : IInternalCommandServiceImplementer<PcmAudioDataList>
    {
        /// <summary>
        /// This same settings reference is assigned to every list and item the converter handles,
        /// rather than a copy of it.
        /// </summary>
        private readonly IPcmSourceSettings _iPcmSourceSettings;

        public InternalCommandServiceImplementerPcmAudioDataList(IPcmSourceSettings iPcmSourceSettings)
        {
            _iPcmSourceSettings = iPcmSourceSettings;
        }

        public System.Func<object, FQID, System.DateTime, PcmAudioDataList> GetNearest => InternalCommandService.Instance.PcmAudioGetNearest;

        public System.Func<object, FQID, System.DateTime, PcmAudioDataList> GetAt => InternalCommandService.Instance.PcmAudioGetAt;

        public System.Func<object, FQID, System.DateTime, PcmAudioDataList> GetAtOrBefore => InternalCommandService.Instance.PcmAudioGetAtOrBefore;

        public System.Func<object, FQID, System.DateTime, PcmAudioDataList> GetAfter => null;

        public System.Func<object, FQID, System.DateTime, PcmAudioDataList> GetBefore => null;

        public System.Func<object, string, PcmAudioDataList> Command => InternalCommandService.Instance.PcmAudioCommand;

        public System.Action<PcmAudioDataList> OnData => data =>
        {
        };

        public System.Func<PcmAudioDataList, ISourceData> Convertor => ApplyPcmSourceSettings;

        /// <summary>
        /// Changes the list in place and returns that same instance, overwriting any settings
        /// already on it or its items; a null list comes back as null.
        /// </summary>
        private PcmAudioDataList ApplyPcmSourceSettings(PcmAudioDataList dataList)
        {
            if (dataList != null)
            {
                dataList.PcmSourceSettings = _iPcmSourceSettings;
                foreach (var pcmAudioData in dataList.DataList)
                    pcmAudioData.PcmSourceSettings = _iPcmSourceSettings;
            }

            return dataList;
        }
    }
}
