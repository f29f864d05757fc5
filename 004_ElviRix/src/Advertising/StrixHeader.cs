/*
 * Reads the signed-in player's identity and anonymity from a game manager type found by name at
 * run time through reflection, so this assembly needs no compile-time reference to it, and also
 * formats a version string for the advertising assembly. Both identity properties walk the same
 * chain: the static CurrentSession, its IsValid flag, CurrentPlayer, then the player's IsAnonymous
 * flag. Each stops at the first missing type or property, null value or non-bool flag and keeps
 * its default. Every read repeats the whole lookup, so the result reflects the session at the
 * moment of the call.
 */
using System;
using System.Reflection;

namespace ElviRix.Advertising
{
    static class ElviRixInfomation
    {
        /// <summary>
        /// Lets a Type be asked for a property by name through GetRuntimeProperty, which gives null
        /// rather than a value when no property of that name is found.
        /// </summary>
        private static PropertyInfo GetProperty(this Type type, string name)
        {
            return type.GetRuntimeProperty(name);
        }

        public static string MemberId
        {
            get
            {                
                string id = string.Empty;
                // The assembly-qualified name makes Type.GetType return null when the assembly or
                // type is absent, which leaves the default id in place.
                Type managerType = Type.GetType("ElviRix.XLiveGameManager, ElviRix");
                if (managerType != null)
                {
                    PropertyInfo currentSession = managerType.GetProperty("CurrentSession");
                    if (currentSession != null)
                    {
                        // Passing a null target reads CurrentSession as a static property of the
                        // manager type.
                        var current = currentSession.GetValue(null, null);
                        if (current != null)
                        {
                            PropertyInfo isValid = current.GetType().GetProperty("IsValid");
                            if (isValid != null)
                            {
                                var val = isValid.GetValue(current, null);
                                // Continues only when IsValid is a boxed true; a false, missing or
                                // non-bool value falls through to the fallback id.
                                if (val is bool && (bool)val)
                                {
                                    PropertyInfo currentPlayer = current.GetType().GetProperty("CurrentPlayer");
                                    if (currentPlayer != null)
                                    {
                                        var player = currentPlayer.GetValue(current, null);
                                        if (player != null)
                                        {
                                            PropertyInfo isAnonymous = player.GetType().GetProperty("IsAnonymous");
                                            if (isAnonymous != null)
                                            {
                                                var anonval = isAnonymous.GetValue(player, null);
                                                // The ID is taken only for a player whose
                                                // IsAnonymous is explicitly false, so anonymous
                                                // players and players without the flag both get the
                                                // fallback.
                                                if (anonval is bool && !((bool)anonval))
                                                {
                                                    PropertyInfo playerId = player.GetType().GetProperty("ID");
                                                    if (playerId != null)
                                                    {
                                                        var idval = playerId.GetValue(player, null);
                                                        // A non-string ID is ignored rather than converted.
                                                        if (idval is string)
                                                        {
                                                            id = idval as string;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // A null or empty result, including an empty ID string on a valid player, is
                // replaced by the text of Guid.Empty, so callers never receive null or an empty
                // string.
                if (string.IsNullOrEmpty(id))
                {
                    id = Guid.Empty.ToString();
                }

                return id;
            }
        }

        public static bool IsAnonymous
        {
            get
            {
                // Starts as true, so any break in the chain reports the player as anonymous.
                bool anonymous = true;
                Type managerType = Type.GetType("ElviRix.XLiveGameManager, ElviRix");
                if (managerType != null)
                {
                    PropertyInfo currentSession = managerType.GetProperty("CurrentSession");
                    if (currentSession != null)
                    {
                        var current = currentSession.GetValue(null, null);
                        if (current != null)
                        {
                            PropertyInfo isValid = current.GetType().GetProperty("IsValid");
                            if (isValid != null)
                            {
                                var val = isValid.GetValue(current, null);
                                if (val is bool && (bool)val)
                                {
                                    PropertyInfo currentPlayer = current.GetType().GetProperty("CurrentPlayer");
                                    if (currentPlayer != null)
                                    {
                                        var player = currentPlayer.GetValue(current, null);
                                        if (player != null)
                                        {
                                            PropertyInfo isAnonymous = player.GetType().GetProperty("IsAnonymous");
                                            if (isAnonymous != null)
                                            {
                                                var anonval = isAnonymous.GetValue(player, null);
                                                // Unlike MemberId, any bool value is copied here, so
                                                // a valid session with a known player can return
                                                // false.
                                                if (anonval is bool)
                                                {
                                                    anonymous = (bool)anonval;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return anonymous;
            }
        }
    }

    class SDKInfomation
    {
        public static string SDKVersion
        {
            get
            {
                // Assembly.Load throws if no assembly with this name can be loaded.
                var version = Assembly.Load(new AssemblyName("ElviRix.Advertising")).GetName().Version;
                return string.Format("{0}.{1}.{2}.{3:D2}{4}",
                    version.Major, version.Minor, version.Build, version.Revision, "810");
            }
        }
    }
}
