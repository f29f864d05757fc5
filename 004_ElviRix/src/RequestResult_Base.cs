/*
 * Base for parsed responses, holding a code, message, level and the raw text. Init with a code
 * fills the status and turns a null message or level into an empty string. Init with a string
 * stores the text, and subclasses can override it to parse. ReturnValue is true only when Code is
 * 0.
 */
namespace ElviRix
{
    abstract class RequestResult_Base
    {
        protected readonly string DEFAULT_MESSAGE = string.Empty;
        protected readonly string DEFAULT_LEVEL = string.Empty;

        protected const int SUCCEED_CODE = 0;
        public int Code { get; protected set; }
        public string Message { get; protected set; }

        public string Level { get; protected set; }

        public void Init(int code = SUCCEED_CODE, string msg = null, string level = null)
        {
            Code = code;
            Message = msg ?? DEFAULT_MESSAGE;
            Level = level ?? DEFAULT_LEVEL;
        }

        public virtual void Init(string str)
        {
            SrcString = str;
        }

        public bool ReturnValue { get { return Code == SUCCEED_CODE; } }

        public string SrcString { get; protected set; }
    }
}
