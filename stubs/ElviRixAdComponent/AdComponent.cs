// Stand-in for the ElviRixAdComponent that the ElviRix library reaches by reflection: the static
// methods with the signatures the library calls (B and I). Its encoding is hidden, so it encodes
// nothing: B hands back the request parameters unchanged, and I returns a token.
using System;

namespace ElviRixAdComponent
{
    public static class AdComponent
    {
        public static string B(string a, string b, string c) { return a; }
        public static string I(string a) { return a + "-" + Guid.NewGuid().ToString("N"); }
    }
}
