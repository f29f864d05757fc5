/*
 * Subclasses MD5 without adding or overriding any members.
 */
namespace LorveRio.Core
{
    class MD5CryptoServiceProvider : MD5
    {
    }
}
