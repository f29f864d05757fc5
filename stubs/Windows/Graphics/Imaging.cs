// Stand-in for the phone platform: image transcoding. Nothing is decoded or drawn: a flush writes
// the source image's bytes unchanged.
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Graphics.Imaging
{
    public enum BitmapInterpolationMode
    {
        NearestNeighbor = 0,
        Linear = 1,
        Cubic = 2,
        Fant = 3,
    }

    public sealed class BitmapTransform
    {
        public uint ScaledWidth { get; set; }
        public uint ScaledHeight { get; set; }
        public BitmapInterpolationMode InterpolationMode { get; set; }
    }

    public sealed class BitmapDecoder
    {
        private BitmapDecoder(byte[] bytes) { Bytes = bytes; }

        internal byte[] Bytes { get; private set; }

        public static IAsyncOperation<BitmapDecoder> CreateAsync(IRandomAccessStream stream)
        {
            // Any bytes are accepted here, whereas the platform fails on data that is not a known
            // image format.
            var copy = new MemoryStream();
            global::System.IO.WindowsRuntimeStreamExtensions.AsStreamForRead(stream).CopyTo(copy);
            return Task.FromResult(new BitmapDecoder(copy.ToArray())).AsAsyncOperation();
        }
    }

    public sealed class BitmapEncoder
    {
        private readonly IRandomAccessStream stream;
        private readonly BitmapDecoder decoder;

        private BitmapEncoder(IRandomAccessStream stream, BitmapDecoder decoder)
        {
            this.stream = stream;
            this.decoder = decoder;
        }

        /// <summary>
        /// ScaledWidth, ScaledHeight and InterpolationMode are ignored by FlushAsync, whereas the
        /// platform scales the image to them.
        /// </summary>
        public BitmapTransform BitmapTransform { get; } = new BitmapTransform();
        public bool IsThumbnailGenerated { get; set; }

        public static IAsyncOperation<BitmapEncoder> CreateForTranscodingAsync(IRandomAccessStream stream, BitmapDecoder bitmapDecoder)
        {
            return Task.FromResult(new BitmapEncoder(stream, bitmapDecoder)).AsAsyncOperation();
        }

        public IAsyncAction FlushAsync()
        {
            var target = global::System.IO.WindowsRuntimeStreamExtensions.AsStreamForWrite(stream);
            target.SetLength(0);
            target.Write(decoder.Bytes, 0, decoder.Bytes.Length);
            return Task.CompletedTask.AsAsyncAction();
        }
    }
}
