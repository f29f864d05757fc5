/*
 * Base for request parameters that render themselves as key-value pairs for encoding.
 */
using System.Collections.Generic;

namespace ElviRix
{
    abstract class ResponseParams_Base
    {
       public abstract Dictionary<string, string> ToDictionary();
    }
}
