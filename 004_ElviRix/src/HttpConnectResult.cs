/*
 * Holds the outcome of one HTTP exchange as an ErrorHandler plus the response text, and can be
 * created only through its static factories because the constructor is private. The error
 * factories leave Result null, CreateResult pairs the text with ErrorHandler.SUCCEED, and
 * IsSucceed defers to the error object.
 */
namespace ElviRix
{
    class HttpConnectResult : ResultBase<ErrorHandler, string>
    {
        private HttpConnectResult()
        {

        }


        /// <summary>
        /// Every caller of UnKnownErrorResult gets this same shared instance.
        /// </summary>
        private static readonly HttpConnectResult _unKnowErrorResult = new HttpConnectResult()
        {
            Error = ErrorHandler.UNKNOWN,
            Result = null
        };
        public static HttpConnectResult UnKnownErrorResult { get { return _unKnowErrorResult; } }


        public bool IsSucceed { get { return Error.IsSucceed(); } }

        public static HttpConnectResult CreateError(int code, string msg = null)
        {
            return new HttpConnectResult()
            {
                Error = ErrorHandler.Create(code, msg),
                Result = null
            };
        }

        public static HttpConnectResult CreateError(string msg)
        {
            return new HttpConnectResult()
            {
                Error = ErrorHandler.Create(msg),
                Result = null
            };
        }

        public static HttpConnectResult CreateResult(string result)
        {
            return new HttpConnectResult()
            {
                Error = ErrorHandler.SUCCEED,
                Result = result
            };
        }
    }
}
