/*
 * Holds one process-wide pair of ad settings in the static Current instance, which everything
 * reads and writes.
 */
using LorveRio.Models;

namespace LorveRio.Core
{
    /// <summary>
    /// 进程内唯一的广告设置：APP秘钥与广告类型
    /// </summary>
    internal class AdsInfo
    {
        public static AdsInfo Current { get; } = new AdsInfo();

        public string ApplicationKey { get; set; }

        public AdType AdType { get; set; }
    }
}
