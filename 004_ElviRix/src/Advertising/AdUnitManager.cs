/*
 * Keeps one lazily created manager that binds itself to the first application id passed to
 * GetAdUnitData and holds one AdUnit per unit id. A request checks the id, then returns a held
 * unit or fetches ads from AdvertisingService and stores the new unit. It clears AdCache when
 * GenerationCache reports a changed generation. Creating the manager runs AdCache.DailyClean once.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ElviRix.Advertising
{
    internal class AdUnitManager
    {
        /// <summary>
        /// 单一实例
        /// </summary>
        private static AdUnitManager _instance; 
        
        /// <summary>
        /// 所有的广告单元
        /// </summary>
        private Dictionary<String, AdUnit> AdUnits;

        /// <summary>
        /// 广告位Id(可用来检验输入)
        /// </summary>
        public static String ApplicationId {get; private set;}

        /// <summary>
        /// 单例模式
        /// </summary>
        public static AdUnitManager Instance
        {
            get {
                // There is no lock here; the first read of Instance runs the constructor,
                // including the daily cache cleanup.
                if (_instance == null) {
                   _instance = new AdUnitManager();
                }
                return _instance;
            }
        }
        
        /// <summary>
        /// 单例管理对象对应唯一一个广告位(应用程序Id)
        /// </summary>
        private AdUnitManager()
        {
            AdUnits = new Dictionary<String, AdUnit>();
            ApplicationId = null;
            AdCache.DailyClean();
        }

        /// <summary>
        /// 外部调用需检验输入是否正确
        /// </summary>
        /// <param name="applicationId"></param>
        /// <returns></returns>
        public Boolean IsApplicationIdValid(String applicationId)
        {
            // Until ApplicationId is set, any non-blank id passes; after that, only an exact,
            // case-sensitive match passes.
            return !String.IsNullOrWhiteSpace(applicationId) 
                && (ApplicationId == null || applicationId == ApplicationId);
        }

        /// <summary>
        /// 获取某个广告位的某个广告单元的数据
        /// </summary>
        /// <param name="applicationId"></param>
        /// <param name="unitId"></param>
        /// <returns></returns>
        public async Task<AdUnit> GetAdUnitData(String applicationId, String unitId)
        {
            try
            {
                // The first call fixes the id even if the fetch later fails; later calls with
                // another id get null with no fetch.
                if (ApplicationId == null)
                {
                    ApplicationId = applicationId;
                }
                else if (ApplicationId != applicationId)
                {
                    return null;
                }
                // 正常应该不会出现这种情况
                if (AdUnits.ContainsKey(unitId))
                {
                    return AdUnits[unitId];                    
                }
                AdsRequestResult result = await AdvertisingService.Instance.GetAds(applicationId, unitId);
                if (result.ReturnValue)
                {
                    // 创建新的广告单元对象 
                    AdUnit unit = new AdUnit(result.UnitAds);
                    // Checked again because another call may have added this unit during the
                    // await; a second Add with the same key would throw.
                    if (!AdUnits.ContainsKey(unitId))
                    {
                        AdUnits.Add(unitId, unit);
                    }
                    // 检查广告单元信息
                    if (await GenerationCache.IsUpdated(result.UnitAds.Generation, result.UnitAds.UpdateTime))
                    {
                        AdCache.Clear();
                    }
                    return unit;
                }
                else
                {                    
                    Utilities.ShowDebugMsg("Get unit {unitid="+ unitId +", applicationid="+ applicationId +"} faild.\n"
                        + "Error Code:" + result.Code.ToString()
                        + "\nError Message:" + result.Message);
                    return null;                    
                }
            }
            catch
            {                
                return null;
            }
        }
    }
}
