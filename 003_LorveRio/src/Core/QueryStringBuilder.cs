/*
 * Collects name/value pairs in insertion order and renders them as a URL-encoded query string.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace LorveRio.Core
{
    internal class QueryStringBuilder
    {
        private List<QueryStringArgument> _arguments = new List<QueryStringArgument>();

        /// <summary>
        /// Both name and value are encoded and pairs are joined by "&amp;". For example, (cmd, X)
        /// and (OS, 8.1) give "cmd=X&amp;OS=8.1". An empty list gives an empty string.
        /// </summary>
        public override string ToString()
        {
            var delim = "";
            var sb = new StringBuilder();
            foreach (var arg in _arguments)
            {
                sb.Append(delim);
                sb.Append(string.Format("{0}={1}", WebUtility.UrlEncode(arg.Name), WebUtility.UrlEncode(arg.Value)));
                delim = "&";
            }

            return sb.ToString();
        }

        internal void AddArgument(string name, string value)
        {
            _arguments.Add(new QueryStringArgument { Name = name, Value = value });
        }
    }
}
