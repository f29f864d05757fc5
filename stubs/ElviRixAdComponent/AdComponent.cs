// Stand-in for the ElviRixAdComponent that the ElviRix library reaches by reflection: the static
// methods A to M with the signatures the library calls. Its encoding is hidden, so it encodes
// nothing: B hands back the request parameters unchanged, and I returns a token.
using System;

namespace ElviRixAdComponent
{
    public static class AdComponent
    {
        public static bool A(string a) { return !string.IsNullOrEmpty(a); }
        public static string B(string a, string b, string c) { return a; }
        public static string C(string a, string b, string c) { return a; }
        public static void D(object a) { }
        public static void E() { }
        public static string F(string a, string b, string c) { return a; }
        public static void G(string a, string b, string c) { }
        public static void H(string a) { }
        public static string I(string a) { return a + "-" + Guid.NewGuid().ToString("N"); }
        public static bool J() { return true; }
        public static void K(string a, string b, string c) { }
        public static bool L() { return true; }
        public static string M(string a) { return a; }
    }
}
