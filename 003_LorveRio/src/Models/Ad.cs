/*
 * Carries one ad's fields as plain settable properties under DataContract serialization. No
 * DataMember gives a Name, so each JSON key is the property's own name. A key missing from the
 * JSON leaves its property at the default: null, or false for NeedChecked. The class has no logic
 * of its own, so deciding how a text or image ad is shown or opened rests wholly with the code
 * that reads it.
 */
using System;
using System.Runtime.Serialization;

namespace LorveRio.Models
{
    /// <summary>
    /// 广告信息（GetWpAdAsync2 返回的 JSON）
    /// </summary>
    [DataContract]
    public class Ad
    {
        /// <summary>
        /// 请求编号；为空表示文字广告
        /// </summary>
        [DataMember]
        public string WpReqId { get; set; }

        [DataMember]
        public string WpAdId { get; set; }

        [DataMember]
        public Uri WpAdImgUri { get; set; }

        [DataMember]
        public string WpTitle { get; set; }

        [DataMember]
        public string WpContent { get; set; }

        /// <summary>
        /// 商店应用编号或网页地址
        /// </summary>
        [DataMember]
        public string WpAdUri { get; set; }

        /// <summary>
        /// "1" 商店，"2" 网页
        /// </summary>
        [DataMember]
        public string WpExtensionType { get; set; }

        [DataMember]
        public string WpAdPayType { get; set; }

        [DataMember]
        public bool NeedChecked { get; set; }

        [DataMember]
        public string AdName { get; set; }

        [DataMember]
        public string Adsize { get; set; }

        [DataMember]
        public string WpAdKey { get; set; }
    }
}
