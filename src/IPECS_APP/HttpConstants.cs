/*
 * Holds the fixed strings for building and reading HTTP requests: the GET and POST method names, a
 * form-encoded content type, two login header names, and form parameter prefixes. It also holds
 * the expected XML response type and header name/value pairs for encoding, accept, language and
 * user agent.
 */
using System;
using System.Net.Sockets;
using System.Text;

namespace IPECS_APP
{
    class HttpConstants
    {
        public static readonly String ACCESS_METHOD_GET = "GET";
        public static readonly String ACCESS_METHOD_POST = "POST";
        public static readonly String CONTENT_TYPE = "application/x-www-form-urlencoded";

        /// <summary>
        /// Header names only; the caller supplies the login ID and password values sent under them.
        /// </summary>
        public static readonly String AUTH_HEADER_ID = "Application-Loginid";
        public static readonly String AUTH_HEADER_PASSWORD = "Application-Password";

        /// <summary>
        /// Each prefix already ends in "=", so the caller appends the value directly, for example
        /// PHONE_NUMBER_PARAM plus a number.
        /// </summary>
        public static readonly String PHONE_NUMBER_PARAM = "phoneNumber=";
        public static readonly String USER_NAME_PARAM = "loginId=";
        public static readonly String PASSWORD_PARAM = "password=";
        public static readonly String JSON_PARAM = "json=";

        public static readonly String RESPONSE_CONTENT_TYPE = "text/xml;charset=UTF-8";

        /// <summary>
        /// Each header name here is followed by the value meant to be sent with it.
        /// </summary>
        public static readonly String ACCEPT_ENCODING = "Accept-Encoding";
        public static readonly String ACCEPT_ENCODING_PARAM = "gzip, deflate";

        public static readonly String ACCEPT = "Accept";
        public static readonly String ACCEPT_PARAM = "*/*";

        public static readonly String ACCEPT_LANGUAGE = "Accept-Language";
        public static readonly String ACCEPT_LANGUAGE_PARAM = "ja-jp";

        public static readonly String USER_AGENT = "User-Agent";
        public static readonly String USER_AGENT_PARAM = "SmartPBX";
    }
}
