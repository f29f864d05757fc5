namespace BrileRen.UAP.Common
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// 全局共享的上下文：Json设置与随机数种子
    /// </summary>
    public class CommonContext : SingletonProvider<CommonContext>
    {
        public CommonContext()
        {
            // Members the reply lacks, and nulls in it, leave the property as it was.
            CurrentJsonSettings = new JsonSerializerSettings
            {
                MissingMemberHandling = MissingMemberHandling.Ignore,
                NullValueHandling = NullValueHandling.Ignore,
            };
            RandomSeed = new Random();
        }

        public JsonSerializerSettings CurrentJsonSettings { get; set; }

        public Random RandomSeed { get; private set; }
    }
}
