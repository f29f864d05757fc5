// Stand-in for the phone platform: hashing over buffers, the device's package token, the store's
// app identity and the design-mode flag.
using System;
using System.Linq;
using Windows.Storage.Streams;

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        uint Length { get; }
    }

    internal sealed class ByteBuffer : IBuffer
    {
        public ByteBuffer(byte[] bytes) { Bytes = bytes; }
        public byte[] Bytes { get; private set; }
        public uint Length { get { return (uint)Bytes.Length; } }
    }
}

namespace Windows.Security.Cryptography
{
    public static class CryptographicBuffer
    {
        public static string EncodeToHexString(IBuffer buffer)
        {
            return string.Concat(((ByteBuffer)buffer).Bytes.Select(b => b.ToString("x2")));
        }
    }
}

namespace Windows.Security.Cryptography.Core
{
    public sealed class HashAlgorithmProvider
    {
        private HashAlgorithmProvider() { }

        public static HashAlgorithmProvider OpenAlgorithm(string algorithm)
        {
            // Only the name "MD5" is accepted, whereas the platform also opens other names such as
            // SHA256.
            if (algorithm != "MD5")
            {
                throw new ArgumentException(algorithm);
            }
            return new HashAlgorithmProvider();
        }

        public IBuffer HashData(IBuffer data)
        {
            return new ByteBuffer(global::System.Security.Cryptography.MD5.HashData(((ByteBuffer)data).Bytes));
        }
    }
}

namespace Windows.System.Profile
{
    public sealed class HardwareToken
    {
        public IBuffer Id { get; } = new ByteBuffer(global::System.Text.Encoding.UTF8.GetBytes(global::System.Environment.MachineName));
    }

    public static class HardwareIdentification
    {
        public static HardwareToken GetPackageSpecificToken(IBuffer nonce)
        {
            // The nonce is ignored and the ID is the bytes of the machine name, unlike the
            // platform's package-specific hardware token.
            return new HardwareToken();
        }
    }
}

namespace Windows.ApplicationModel
{
    public static class DesignMode
    {
        public static bool DesignModeEnabled
        {
            get { return false; }
        }
    }
}

namespace Windows.ApplicationModel.Store
{
    public static class CurrentApp
    {
        public static Guid AppId { get; } = new Guid("00000000-0000-0000-0000-000000000000");

        public static Uri LinkUri
        {
            get { return new Uri("ms-windows-store:navigate?appid=" + AppId); }
        }
    }
}
