/*
 * Builds read-only snapshots of an ad unit response from XML. Ads_Request.FromXElement reads the
 * Unit attributes and Tag, hands each Ad child to Ad_Request.FromXElement, then reads the Cache
 * attributes. Both classes have private constructors, so FromXElement is the only way to create
 * them. A value that fails TryParse leaves its property at the default: the first enum member, 0,
 * false or DateTime.MinValue. A missing element or attribute throws NullReferenceException to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ElviRix.Advertising
{
    internal class Ads_Request
    {
        private Ads_Request() { }

        public string UnitId { get; private set; }
        public AdType AdType { get; private set; }
        public ContentAlignment ContentAlignment { get; private set; }
        public int AutoRefreshInterval { get; private set; }
        public bool IsDebug { get; private set; }
        public bool IsAutoCollapse { get; private set; }
        public bool IsAutoRefresh { get; private set; }
        public string Tag { get; private set; }

        public List<Ad_Request> Ads { get; private set; }

        public int Generation { get; private set; }
        public DateTime UpdateTime { get; private set; }

        /// <summary>
        /// element must be the UnitAds root with Unit, Ads and Cache children; each Unit attribute
        /// is read independently, but all six must exist.
        /// </summary>
        public static Ads_Request FromXElement(XElement element)
        {
            var result = new Ads_Request();

            var unitNode = element.Element("Unit");
            result.UnitId = unitNode.Attribute("UnitId").Value;
            var value = unitNode.Attribute("AdType").Value;
            AdType adType;
            // Enum.TryParse here is case-sensitive and also accepts numeric strings. For example,
            // "1" maps to Interstitial, while "banner" fails and leaves the default Banner.
            if (Enum.TryParse(value, out adType))
            {
                result.AdType = adType;
            }
            value = unitNode.Attribute("ContentAlignment").Value;
            ContentAlignment contentAlignment;
            if (Enum.TryParse(value, out contentAlignment))
            {
                result.ContentAlignment = contentAlignment;
            }
            value = unitNode.Attribute("AutoRefreshInterval").Value;
            int refreshInterval;
            // AutoRefreshInterval stays 0 when the attribute is not an integer.
            if (int.TryParse(value, out refreshInterval))
            {
                result.AutoRefreshInterval = refreshInterval;
            }
            value = unitNode.Attribute("IsDebug").Value;
            bool isDebug;
            // bool.TryParse accepts only True or False, in any case and with surrounding
            // whitespace, so "1" or "yes" leaves the flag false.
            if (bool.TryParse(value, out isDebug))
            {
                result.IsDebug = isDebug;
            }
            value = unitNode.Attribute("IsAutoCollapse").Value;
            bool isAutoCollapse;
            if (bool.TryParse(value, out isAutoCollapse))
            {
                result.IsAutoCollapse = isAutoCollapse;
            }
            value = unitNode.Attribute("IsAutoRefresh").Value;
            bool isAutoRefresh;
            if (bool.TryParse(value, out isAutoRefresh))
            {
                result.IsAutoRefresh = isAutoRefresh;
            }

            var tagNode = unitNode.Element("Tag");
            // A missing Tag child under Unit throws here, even though Tag is read after all the
            // attributes.
            result.Tag = tagNode.Value;

            var adsNode = element.Element("Ads");
            // An Ads element with no Ad children yields an empty list rather than null; a missing
            // Ads element throws on this line.
            var adNodes = adsNode.Elements("Ad");
            var adList = new List<Ad_Request>();
            if (adNodes != null)
            {
                foreach (var node in adNodes)
                {
                    // The list keeps the document order of the Ad elements.
                    adList.Add(Ad_Request.FromXElement(node));
                }
            }

            result.Ads = adList;

            var cacheNode = element.Element("Cache");
            var generation = cacheNode.Attribute("Generation").Value;
            int iValue;
            if (int.TryParse(generation, out iValue))
            {
                result.Generation = iValue;
            }
            var updateTime = cacheNode.Attribute("UpdateTime").Value;
            DateTime dValue;
            // DateTime.TryParse uses the current culture; if the string does not parse, UpdateTime
            // stays DateTime.MinValue.
            if (DateTime.TryParse(updateTime, out dValue))
            {
                result.UpdateTime = dValue;
            }
            return result;
        }
    }

    /// <summary>
    /// One ad entry: its id, type and size come from attributes on the Ad element, and its content
    /// and click target from child elements whose text is URL-decoded.
    /// </summary>
    internal class Ad_Request
    {
        private Ad_Request() { }
        public string AdId { get; private set; }
        public AdType AdType { get; private set; }
        public double Height { get; private set; }
        /// <summary>
        /// Width alone has a public setter, so code outside this class can overwrite the parsed
        /// value.
        /// </summary>
        public double Width { get; set; }
        public AdContentType ContentType { get; private set; }
        public ContentAlignment ContentAlignment { get; private set; }
        public string Content { get; private set; }
        public AdClickMethod Method { get; private set; }
        public string Click { get; private set; }
        public string Tag { get; private set; }

        public static Ad_Request FromXElement(XElement element)
        {
            var result = new Ad_Request();

            result.AdId = element.Attribute("AdId").Value;
            var adType = element.Attribute("AdType").Value;
            AdType aType;
            if (Enum.TryParse(adType, out aType))
            {
                result.AdType = aType;
            }
            var height = element.Attribute("Height").Value;
            double dHeight;
            // Height is parsed with the current culture's number format; if it fails, Height stays
            // 0.
            if (double.TryParse(height, out dHeight))
            {
                result.Height = dHeight;
            }
            var width = element.Attribute("Width").Value;
            double dWidth;
            if (double.TryParse(width, out dWidth))
            {
                result.Width = dWidth;
            }

            var contentNode = element.Element("Content");

            var contentType = contentNode.Attribute("ContentType").Value;
            AdContentType cType;
            if (Enum.TryParse(contentType, out cType))
            {
                result.ContentType = cType;
            }
            var contentAlignment = contentNode.Attribute("ContentAlignment").Value;
            ContentAlignment cAlignment;
            if (Enum.TryParse(contentAlignment, out cAlignment))
            {
                result.ContentAlignment = cAlignment;
            }
            // Content and Click are stored after Utilities.UrlDecode, so consumers get the decoded
            // text, not the escaped form sent in the XML.
            result.Content = Utilities.UrlDecode(contentNode.Value);

            var clickNode = element.Element("Click");

            var method = clickNode.Attribute("Method").Value;
            AdClickMethod aMethod;
            if (Enum.TryParse(method, out aMethod))
            {
                result.Method = aMethod;
            }
            var click = clickNode.Value;
            result.Click = Utilities.UrlDecode(click);

            var tagNode = element.Element("Tag");
            // A missing Tag child throws here, so every Ad element must carry one, even if it is
            // empty.
            result.Tag = tagNode.Value;

            return result;
        }
    }
}
