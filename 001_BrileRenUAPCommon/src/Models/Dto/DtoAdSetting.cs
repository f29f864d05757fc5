/*
 * Holds four integer percentage settings, one per ad source; no range or sum is checked.
 */
namespace BrileRen.UAP.Common.Models.Dto
{
    public class DtoAdSetting
    {
        public int PubcenterPercentage { get; set; }

        public int ElviRixPercentage { get; set; }

        public int JiuyouPercentage { get; set; }

        public int Jiuyou2Percentage { get; set; }
    }
}
