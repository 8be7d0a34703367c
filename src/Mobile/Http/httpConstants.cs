/*
 * Groups HTTP content types, header names and header values as compile-time string constants, so
 * callers can use them instead of repeating literals. MaxAgeEquals joins MaxAge with an equals
 * sign, giving "max-age=" as the prefix of a max-age directive.
 */
namespace VideoOS.Platform.Mobile.Http
{
    public class HttpContentTypes
    {
        public const string TextHtml = "text/html";
        public const string TextXml = "text/xml";
        public const string TextCss = "text/css";
        public const string ImageJpeg = "image/jpeg";
    }

    public class HttpHeaders
    {
        public const string CacheConrol = "Cache-Control";
        public const string Date = "Date";
        public const string Expires = "Expires";
        public const string Pragma = "Pragma";
        public const string Token = "X-Token";
    }

    public class HttpHeadersValues
    {
        public const string Cache = "cache";
        public const string NoCache = "no-cache";
        public const string MaxAge = "max-age";
        public const string MaxAgeEquals = MaxAge + "=";
    }
}
