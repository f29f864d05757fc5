/*
 * Turns a server reply string into a result object. An Error root fills Code, Message and an
 * optional Level from its children. A UnitAds root is parsed into UnitAds with code 0 and the
 * default message and level. Any other root, empty input or a thrown exception is recorded through
 * ErrorHandler.Create instead. base.Init runs before any of this, and UnitAds is only ever
 * assigned inside Init.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace ElviRix.Advertising
{
    internal sealed class AdsRequestResult : RequestResult_Base
    {
        public override void Init(string str)
        {
            base.Init(str);

            ErrorHandler eh = null;
            // Whitespace-only input counts as empty and takes the 4097 branch below.
            if (!string.IsNullOrWhiteSpace(str))
            {
                try
                {
                    var xml = XElement.Parse(str);
                    if (xml.Name == "Error")
                    {
                        var codeNode = xml.Element("ErrorCode");
                        // A non-numeric ErrorCode makes int.Parse throw, and a missing ErrorCode
                        // or ErrorMessage child throws on .Value. Both land in the general catch,
                        // which reports the exception's HResult and message instead of the
                        // server's values.
                        this.Code = int.Parse(codeNode.Value);
                        var messageNode = xml.Element("ErrorMessage");
                        this.Message = messageNode.Value;
                        var levelNode = xml.Element("Level");
                        if (levelNode != null)
                        {
                            this.Level = levelNode.Value;
                        }
                    }
                    else if (xml.Name == "UnitAds")
                    {
                        this.UnitAds = Ads_Request.FromXElement(xml);
                        this.Code = 0;
                        this.Message = DEFAULT_MESSAGE;
                        this.Level = DEFAULT_LEVEL;
                    }
                    else
                    {
                        // A well-formed document whose root is neither Error nor UnitAds is
                        // treated like empty input.
                        eh = ErrorHandler.Create(4097, null);
                    }
                }
                catch (XmlException ex)
                {
                    eh = ErrorHandler.Create(4096, ex.Message);
                }
                catch (Exception ex)
                {
                    eh = ErrorHandler.Create(ex.HResult, ex.Message);
                }
            }
            else
            {
                eh = ErrorHandler.Create(4097, null);
            }

            // Only the failure paths set eh, so a parsed Error or UnitAds reply keeps the values
            // written above; for failures Level always falls back to DEFAULT_LEVEL.
            if (eh != null)
            {
                this.Code = eh.Code;
                this.Message = eh.Message;
                this.Level = DEFAULT_LEVEL;
            }
        }

        public Ads_Request UnitAds { get; private set; }
    }
}
