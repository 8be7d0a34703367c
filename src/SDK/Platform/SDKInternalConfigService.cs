/*
 * Answers stream-type and metadata-type queries for a device. It finds the device's server in the
 * SDK configuration of the FQID's user context and reads the camera or metadata device from it.
 * Stream types default to an empty array when the server or camera is unknown, while metadata
 * queries fall back to the base service.
 */
using System.Collections.Generic;
using System.Linq;

// ReSharper disable once CheckNamespace
namespace VideoOS.Platform.SDK.Platform
{
    public class SDKInternalConfigService : VideoOS.Platform.Util.InternalConfigService
    {
        public override bool Initialized => true;

        public override VideoOS.Platform.Util.StreamType[] GetStreamTypes(FQID deviceFQID)
        {
            // The configuration is cast to SDKConfiguration, so a user context holding any other
            // configuration type throws InvalidCastException.
            var server = ((SDKConfiguration)deviceFQID.ServerId.UserContext.Configuration).FindSystemInfo(deviceFQID.ServerId, true);

            VideoOS.Platform.SDK.Config.ICamera camera;
            if (server != null && (camera = server.Cameras[deviceFQID.ObjectId]) != null)
            {
                return camera.GetStreamTypes();
            }

            return new VideoOS.Platform.Util.StreamType[0];
        }

        public override List<VideoOS.Platform.Data.DataType> GetMetadataTypes(FQID deviceFqid)
        {
            var server = ((SDKConfiguration)deviceFqid.ServerId.UserContext.Configuration).FindSystemInfo(deviceFqid.ServerId, true);

            VideoOS.Platform.SDK.Config.IMetadataDevice device;
            if (server != null && (device = server.MetadataDevices[deviceFqid.ObjectId]) != null)
            {
                return device.MetadataTypes.Values.Select(MapToDataType).ToList();
            }

            return base.GetMetadataTypes(deviceFqid);
        }

        private static VideoOS.Platform.Data.DataType MapToDataType(SDK.Config.MetadataType type)
        {
            // Id and Name are copied, and display id, display name and valid time are added as
            // strings. The valid time uses the invariant culture, so its text does not vary with
            // locale.
            var dataType = new VideoOS.Platform.Data.DataType {Id = type.Id, Name = type.Name};
            dataType.Properties.Add("DisplayId", type.DisplayId.ToString());
            dataType.Properties.Add("DisplayName", type.DisplayName);
            dataType.Properties.Add("ValidTime", type.ValidTime.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return dataType;
        }
    }
}
