/*
 * Gathers helpers that the request code shares. GetPlainString joins a dictionary into a query
 * string, encoding keys and values through UrlEncode when asked. ErrorHandler carries a request's
 * code and message, with 0 meaning success, and ResultBase pairs such an error type with a result
 * that subclasses fill in. MD5 digests UTF-8 text into lowercase hex.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using Windows.ApplicationModel;

namespace ElviRix
{
    /// <summary>
    /// 公共方法
    /// </summary>
    internal static class Utilities
    {
        public static bool IsInDesignTool
        {
            get { return DesignMode.DesignModeEnabled; }
        }

        public static void ShowDebugMsg(string msg)
        {
            Debug.WriteLine(msg);
        }

        /// <summary>
        /// 拼接为 k=v&amp;k=v 形式；urlEncode 为真时对键和值编码
        /// </summary>
        public static string GetPlainString(Dictionary<string, string> param, bool urlEncode)
        {
            // A null dictionary gives null, while an empty one gives the result of string.Join
            // over nothing.
            if (param == null)
            {
                return null;
            }
            // Pairs appear in the dictionary's enumeration order. For example, {q: "a b"} with
            // urlEncode gives q=a+b, because WebUtility.UrlEncode turns a space into a plus.
            return string.Join("&", param.Select(p => urlEncode ? UrlEncode(p.Key) + "=" + UrlEncode(p.Value) : p.Key + "=" + p.Value));
        }

        public static string UrlEncode(string str)
        {
            // A null input becomes empty before encoding, so a null value produces "k=" instead of
            // an exception.
            return WebUtility.UrlEncode(str ?? "");
        }

        public static string UrlDecode(string str)
        {
            return WebUtility.UrlDecode(str ?? "");
        }
    }

    /// <summary>
    /// 请求的错误信息；Code 为 0 表示成功
    /// </summary>
    internal class ErrorHandler
    {
        private const int SucceedCode = 0;
        private const int UnknownCode = -1;

        private ErrorHandler(int code, string message)
        {
            Code = code;
            // A null message is stored as empty, so Message is never null, even for SUCCEED.
            Message = message ?? string.Empty;
        }

        /// <summary>
        /// These are shared single instances; their setters are private, so no caller can change
        /// their code or message.
        /// </summary>
        public static ErrorHandler UNKNOWN { get; } = new ErrorHandler(UnknownCode, "Unknown error");
        public static ErrorHandler SUCCEED { get; } = new ErrorHandler(SucceedCode, null);

        public int Code { get; private set; }
        public string Message { get; private set; }

        public static ErrorHandler Create(int code, string msg)
        {
            return new ErrorHandler(code, msg);
        }

        public static ErrorHandler Create(string msg)
        {
            // An error created without a code gets -1, so IsSucceed is false for it.
            return new ErrorHandler(UnknownCode, msg);
        }

        public bool IsSucceed()
        {
            return Code == SucceedCode;
        }
    }

    internal class ResultBase<TError, TResult>
    {
        /// <summary>
        /// The constructor is protected, so only subclasses create results, and they fill Error and
        /// Result through the protected setters.
        /// </summary>
        protected ResultBase() { }

        public TError Error { get; protected set; }
        public TResult Result { get; protected set; }
    }

    internal class StringConvertEventArgs
    {
        public string BeforeConvert { get; set; }
        public string AfterConvert { get; set; }
    }

    internal class PropertyChangedEventArgs<T>
    {
        public PropertyChangedEventArgs(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
    }

    /// <summary>
    /// MD5 摘要，结果为小写十六进制字符串
    /// </summary>
    internal static class MD5
    {
        public static string GetMd5String(string source)
        {
            // The source is hashed as UTF-8 bytes, and a null source makes GetBytes throw.
            var hash = System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(source));
            // The "x2" format writes two lowercase hex digits per byte, so byte 10 becomes "0a"
            // and the whole digest is always 32 characters.
            return string.Concat(hash.Select(b => b.ToString("x2")));
        }
    }
}
