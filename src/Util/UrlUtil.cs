using System;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Utility methods to create Url, Uri
    /// </summary>
    public static class UrlUtil
    {
        /// <summary>
        /// Build a Uri based on a string 
        /// if the uri does not already have a scheme, the scheme is assumed to be http://
        /// </summary>
        /// <param name="url">the Url</param>
        /// <returns>URI - a uri object</returns>
        public static Uri BuildUri(string url)
        {
            try
            {
                var uri = new UriBuilder(url).Uri;
                if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeFile)
                    uri = new UriBuilder("http://" + url).Uri;
                return uri;
            }
            catch (Exception)
            {
                EnvironmentManager.Instance.Log(true, "UrlUtil.BuildUrl", "Unable to build url from:" + url);
                throw new MIPException("Unable to build Url - check log");
            }
        }
    }
}
