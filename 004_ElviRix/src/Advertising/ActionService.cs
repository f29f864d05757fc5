/*
 * Sends advertising actions through AdvertisingService with a fixed component argument, keeping
 * the app and unit ids from the first automatic call so later calls reuse them.
 */
using System;
using System.Threading.Tasks;

namespace ElviRix.Advertising
{
    class ActionService
    {
        #region 属性

        private static ActionService _instance;
        public static ActionService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ActionService();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Set before the ids are stored, so only the first AutoAction call takes effect.
        /// </summary>
        private bool HadAutoAction = false;

        public string AppId { get; private set; }

        public string UnitId { get; private set; }

        #endregion
        public async Task AutoAction(string appId, string unitId)
        {
            if (HadAutoAction) return;
            HadAutoAction = true;
            AppId = appId;
            UnitId = unitId;
            var result = await AdvertisingService.Instance.Action(appId, unitId, CallAdComponent.I("ElviRix"));
        }


        /// <summary>
        /// Reuses the ids stored by AutoAction; before that call both are null.
        /// </summary>
        public async Task Action()
        {
            var result = await AdvertisingService.Instance.Action(this.AppId, this.UnitId, CallAdComponent.I("ElviRix"));
        }
    }
}
