/*
 * Plain settable holder for a custom setting's data version and XML payload, either copied from an
 * ICustomSettingData or left empty by the parameterless constructor for later assignment.
 */
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Platform.SDK.Config.Svc
{
    public class CustomSettingData
    {
        public int DataVersion { get; set; }

        public System.Xml.XmlNode CustomSettingDataXml { get; set; }

        public CustomSettingData(ICustomSettingData customSettingData)
        {
            DataVersion = customSettingData.DataVersion;
            // Copies the reference to the XML node, so both objects share the same node.
            CustomSettingDataXml = customSettingData.CustomSettingDataXml;
        }

        public CustomSettingData()
        {
        }
    }
}
