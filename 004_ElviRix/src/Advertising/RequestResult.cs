/*
 * Parses a generic server reply. An Error root fills Code, Message and an optional Level. Any
 * other well-formed root counts as success, with code 0 and the default message and level.
 * Malformed XML, empty input or an exception while reading an Error element are turned into a code
 * and message through ErrorHandler.Create.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace ElviRix.Advertising
{
    internal class RequestResult : RequestResult_Base
    {
        public override void Init(string str)
        {
            base.Init(str);

            ErrorHandler eh = null;
            if (!string.IsNullOrWhiteSpace(str))
            {
                try
                {
                    // Apart from Error, the root name is not checked, so any well-formed element
                    // is accepted as success.
                    var xml = XElement.Parse(str);
                    if (xml.Name == "Error")
                    {
                        var codeNode = xml.Element("ErrorCode");
                        // A non-numeric ErrorCode or a missing child throws here; the reply is
                        // then reported with the exception's HResult and message.
                        this.Code = int.Parse(codeNode.Value);

                        var messageNode = xml.Element("ErrorMessage");
                        this.Message = messageNode.Value;
                        var levelNode = xml.Element("Level");
                        if (levelNode != null)
                        {
                            this.Level = levelNode.Value;
                        }
                    }
                    else
                    {
                        this.Code = 0;
                        this.Message = DEFAULT_MESSAGE;
                        this.Level = DEFAULT_LEVEL;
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

            // Only the failure paths set eh, and for them Level is always reset to DEFAULT_LEVEL.
            if (eh != null)
            {
                this.Code = eh.Code;
                this.Message = eh.Message;
                this.Level = DEFAULT_LEVEL;
            }
        }
    }
}
