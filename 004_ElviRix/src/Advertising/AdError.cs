/*
 * Turns a numeric ad error code into event arguments that carry the code and a fixed Chinese
 * message. The arguments can only be built inside this assembly, and handlers can read them but
 * not change them.
 */
using System;

namespace ElviRix.Advertising
{
    /// <summary>
    /// 广告控件的错误
    /// </summary>
    public class AdErrorEventArgs : EventArgs
    {
        internal AdErrorEventArgs(int code, string message)
        {
            Code = code;
            Message = message;
        }

        public int Code { get; private set; }
        public string Message { get; private set; }
    }

    internal static class AdError
    {
        public static AdErrorEventArgs GetError(int code)
        {
            // There is no case for 10002 or 10003, so those codes fall to the default and get the
            // unknown-error text; the caller's code is kept whichever message is chosen.
            switch (code)
            {
                case 10000: return new AdErrorEventArgs(code, "无法获取广告单元");
                case 10001: return new AdErrorEventArgs(code, "没有可显示的广告");
                case 10004: return new AdErrorEventArgs(code, "自动刷新的横幅广告不能手动刷新");
                case 10005: return new AdErrorEventArgs(code, "广告正在切换");
                case 10006: return new AdErrorEventArgs(code, "广告单元的类型与控件的类型不同");
                case 10007: return new AdErrorEventArgs(code, "广告单元中没有广告");
                case 10008: return new AdErrorEventArgs(code, "只有自动刷新的横幅广告可以暂停或继续");
                case 10009: return new AdErrorEventArgs(code, "广告尚未加载");
                case 10010: return new AdErrorEventArgs(code, "缺少广告组件 ElviRixAdComponent");
                default: return new AdErrorEventArgs(code, "未知错误");
            }
        }
    }
}
