using System;
using System.Security;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Xml;
using VideoOS.Platform.SDK.Config;

namespace VideoOS.Platform.SDK.Util
{
	/// <summary>
	/// Utility class for Configuration services.
	/// </summary>
	public static class ConfigUtil
	{
		/// <summary>
		/// Generates a configuration XML document, representing the camera.
		/// </summary>
		/// <param name="itemFQID">Camera Device FQID.</param>
		/// <returns>XML document as definied in the Config.xsd schema</returns>
		public static string GenerateCameraConfigurationXml(FQID itemFQID)
		{
			try
			{
				// Assumes the user context configuration is an SDKConfiguration; any other type
				// fails the cast and goes through the handler below.
				ISystemInfo systemInfo = ((Platform.SDKConfiguration)itemFQID.ServerId.UserContext.Configuration).FindSystemInfo(itemFQID.ServerId, false);
				if (systemInfo == null)
					throw new MIPException("Server not found in configuration");
				// Checked before indexing so a missing camera produces a descriptive MIPException
				// instead of a bare key lookup failure.
				if (!systemInfo.Cameras.ContainsKey(itemFQID.ObjectId))
					throw new MIPException("Camera not found in configuration");
				ICamera camera = systemInfo.Cameras[itemFQID.ObjectId];
				IRecorder recorder = camera.Recorder;
				// The base document must have a root named camera; otherwise SelectSingleNode
				// returns null and the appends below throw.
				XmlDocument cameraXml = camera.ConfigurationXml(Guid.Empty);
				XmlNode camerNode = cameraXml.SelectSingleNode("camera");
				// The server and recorder ids are appended after the camera's own elements, so
				// they always come last in the output, followed by an empty shortcut element.
				XmlNode serverIdNode = cameraXml.CreateElement("serverguid");
				serverIdNode.InnerText = systemInfo.Id.ToString();
				XmlNode recorderIdNode = cameraXml.CreateElement("recorderguid");
				recorderIdNode.InnerText = recorder.Guid.ToString();
				camerNode.AppendChild(serverIdNode);
				camerNode.AppendChild(recorderIdNode);
                XmlNode shortcutNode = cameraXml.CreateElement("shortcut");
                shortcutNode.InnerText = "";
                camerNode.AppendChild(shortcutNode);
				return cameraXml.OuterXml;
			}
			catch (Exception ex)
			{
				// Every failure, including the not-found cases above, is reported to the
				// environment handler and then rethrown unchanged.
				EnvironmentManager.Instance.ExceptionHandler("ConfigUtil.GenerateCameraConfigurationXml", ex);
				throw;
			}
		}
		/// <summary>
		/// Generates a configuration XML document, representing the microphone.
		/// </summary>
		/// <param name="itemFQID">Microphone Device FQID.</param>
		/// <returns>XML document as definied in the Config.xsd schema</returns>
		public static string GenerateMicrophoneConfigurationXml(FQID itemFQID)
		{
			try
			{
				ISystemInfo systemInfo = ((Platform.SDKConfiguration)itemFQID.ServerId.UserContext.Configuration).FindSystemInfo(itemFQID.ServerId, false);
				if (systemInfo == null)
					throw new MIPException("Server not found in configuration");
				if (!systemInfo.Microphones.ContainsKey(itemFQID.ObjectId))
					throw new MIPException("Microphone not found in configuration");
				IMicrophone microphone = systemInfo.Microphones[itemFQID.ObjectId];
				IRecorder recorder = microphone.Recorder;
				XmlDocument microphoneXml = microphone.ConfigurationXml();
				// Microphones and speakers both use the audiodevice root element, unlike cameras.
				XmlNode microphoneNode = microphoneXml.SelectSingleNode("audiodevice");
				XmlNode serverIdNode = microphoneXml.CreateElement("serverguid");
				serverIdNode.InnerText = systemInfo.Id.ToString();
				XmlNode recorderIdNode = microphoneXml.CreateElement("recorderguid");
				recorderIdNode.InnerText = recorder.Guid.ToString();
				microphoneNode.AppendChild(serverIdNode);
				microphoneNode.AppendChild(recorderIdNode);
                XmlNode shortcutNode = microphoneXml.CreateElement("shortcut");
                shortcutNode.InnerText = "";
                microphoneNode.AppendChild(shortcutNode);
				return microphoneXml.OuterXml;
			}
			catch (Exception ex)
			{
				EnvironmentManager.Instance.ExceptionHandler("ConfigUtil.GenerateMicrophoneConfigurationXml", ex);
				throw;
			}
		}

		/// <summary>
		/// Generates a configuration XML document, representing the speaker.
		/// </summary>
		/// <param name="itemFQID">Speaker Device FQID.</param>
		/// <returns>XML document as definied in the Config.xsd schema</returns>
		public static string GenerateSpeakerConfigurationXml(FQID itemFQID)
		{
			try
			{
				ISystemInfo systemInfo = ((Platform.SDKConfiguration)itemFQID.ServerId.UserContext.Configuration).FindSystemInfo(itemFQID.ServerId, false);
				if (systemInfo == null)
					throw new MIPException("Server not found in configuration");
				if (!systemInfo.Speakers.ContainsKey(itemFQID.ObjectId))
					throw new MIPException("Speaker not found in configuration");
				// Uses the concrete Speaker type where the other two methods use interfaces; the
				// XML built is otherwise the same shape.
				Speaker speaker = systemInfo.Speakers[itemFQID.ObjectId];
				IRecorder recorder = speaker.Recorder;
				XmlDocument speakerXml = speaker.ConfigurationXml();
				XmlNode speakerNode = speakerXml.SelectSingleNode("audiodevice");
				XmlNode serverIdNode = speakerXml.CreateElement("serverguid");
				serverIdNode.InnerText = systemInfo.Id.ToString();
				XmlNode recorderIdNode = speakerXml.CreateElement("recorderguid");
				recorderIdNode.InnerText = recorder.Guid.ToString();
				speakerNode.AppendChild(serverIdNode);
				speakerNode.AppendChild(recorderIdNode);
				XmlNode shortcutNode = speakerXml.CreateElement("shortcut");
				shortcutNode.InnerText = "";
				speakerNode.AppendChild(shortcutNode);
				return speakerXml.OuterXml;
			}
			catch (Exception ex)
			{
				EnvironmentManager.Instance.ExceptionHandler("ConfigUtil.GenerateSpeakerConfigurationXml", ex);
				throw;
			}
		}

	}
    /// <summary>
    /// Despite the method names, nothing here encrypts; it only moves text into and out of a
    /// SecureString.
    /// </summary>
    internal static class EncryptionUtil
    {
        /// <summary>
        /// This method encrypts a string to a SecureString value
        /// </summary>
        /// <param name="str">String to be converted to SecureString</param>
        /// <returns>Converted SecureStirng</returns>
        public static SecureString EncryptString(String str)
        {
            var secureStr = new SecureString();

            // A null input yields an empty SecureString rather than an exception.
            if (str != null)
                foreach (char ch in str.ToCharArray())
                    secureStr.AppendChar(ch);

            return secureStr;
        }

        /// <summary>
        /// This method converts a SecureString to a plain text string value in an un-protected place in memory
        /// </summary>
        /// <param name="secureStr">Secure string to be converted</param>
        /// <returns>The converted normal string</returns>
        public static String DecryptSecureString(SecureString secureStr)
        {
            String str = String.Empty;

            if (secureStr != null)
            {
                // Asserts unmanaged-code permission because the BSTR marshalling calls below
                // require it.
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Assert();
                IntPtr ptr = IntPtr.Zero;

                // The plain text copy lives in unmanaged memory only between these calls;
                // ZeroFreeBSTR wipes it before freeing.
                ptr = Marshal.SecureStringToBSTR(secureStr);
                str = Marshal.PtrToStringBSTR(ptr);
                Marshal.ZeroFreeBSTR(ptr);
            }

            return str;
        }
    }

}
