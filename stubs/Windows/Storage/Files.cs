// Stand-in for the phone platform: files and folders, kept on disk. ms-appx addresses are the
// app's output folder; the pictures library lives beside the app data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Storage
{
    public enum CreationCollisionOption
    {
        GenerateUniqueName = 0,
        ReplaceExisting = 1,
        FailIfExists = 2,
        OpenIfExists = 3,
    }

    public enum NameCollisionOption
    {
        GenerateUniqueName = 0,
        ReplaceExisting = 1,
        FailIfExists = 2,
    }

    public enum FileAccessMode
    {
        Read = 0,
        ReadWrite = 1,
    }

    public sealed partial class ApplicationData
    {
        public StorageFolder LocalFolder
        {
            get { return StorageFolder.At(global::System.IO.Path.Combine(RootPath, "LocalState")); }
        }

        public StorageFolder TemporaryFolder
        {
            get { return StorageFolder.At(global::System.IO.Path.Combine(RootPath, "TempState")); }
        }
    }

    public static class KnownFolders
    {
        public static StorageFolder PicturesLibrary
        {
            get { return StorageFolder.At(global::System.IO.Path.Combine(ApplicationData.Current.RootPath, "Pictures")); }
        }
    }

    public sealed class StorageFolder
    {
        private StorageFolder(string path)
        {
            Path = path;
        }

        internal static StorageFolder At(string path)
        {
            Directory.CreateDirectory(path);
            return new StorageFolder(path);
        }

        public string Name
        {
            get { return global::System.IO.Path.GetFileName(Path); }
        }

        public string Path { get; private set; }

        public IAsyncOperation<StorageFile> GetFileAsync(string name)
        {
            // The phone's paths use backslashes.
            var path = global::System.IO.Path.Combine(Path, name.Replace('\\', '/'));
            return (File.Exists(path) ? Task.FromResult(new StorageFile(path)) : Task.FromException<StorageFile>(new FileNotFoundException(path))).AsAsyncOperation();
        }

        public IAsyncOperation<StorageFile> CreateFileAsync(string desiredName)
        {
            return CreateFileAsync(desiredName, CreationCollisionOption.FailIfExists);
        }

        public IAsyncOperation<StorageFile> CreateFileAsync(string desiredName, CreationCollisionOption options)
        {
            var path = global::System.IO.Path.Combine(Path, desiredName);
            if (File.Exists(path))
            {
                switch (options)
                {
                    case CreationCollisionOption.FailIfExists:
                        return Task.FromException<StorageFile>(new IOException("File exists: " + path)).AsAsyncOperation();
                    case CreationCollisionOption.GenerateUniqueName:
                        // On a clash this stub adds four hex characters from a new Guid, for
                        // example "photo (3f2a).jpg", whereas the platform numbers the copies
                        // "photo (2).jpg", "photo (3).jpg" and so on.
                        path = global::System.IO.Path.Combine(Path, global::System.IO.Path.GetFileNameWithoutExtension(desiredName) + " (" + Guid.NewGuid().ToString("N").Substring(0, 4) + ")" + global::System.IO.Path.GetExtension(desiredName));
                        break;
                    case CreationCollisionOption.OpenIfExists:
                        return Task.FromResult(new StorageFile(path)).AsAsyncOperation();
                }
            }
            File.WriteAllBytes(path, new byte[0]);
            return Task.FromResult(new StorageFile(path)).AsAsyncOperation();
        }

        public IAsyncOperation<StorageFolder> GetFolderAsync(string name)
        {
            var path = global::System.IO.Path.Combine(Path, name);
            return (Directory.Exists(path) ? Task.FromResult(new StorageFolder(path)) : Task.FromException<StorageFolder>(new FileNotFoundException(path))).AsAsyncOperation();
        }

        public IAsyncOperation<StorageFolder> CreateFolderAsync(string desiredName, CreationCollisionOption options)
        {
            var path = global::System.IO.Path.Combine(Path, desiredName);
            if (Directory.Exists(path) && options == CreationCollisionOption.FailIfExists)
            {
                return Task.FromException<StorageFolder>(new IOException("Folder exists: " + path)).AsAsyncOperation();
            }
            if (Directory.Exists(path) && options == CreationCollisionOption.ReplaceExisting)
            {
                Directory.Delete(path, true);
            }
            // With GenerateUniqueName or OpenIfExists, an existing folder is returned as it is,
            // whereas the platform makes a new folder under a numbered name for
            // GenerateUniqueName.
            return Task.FromResult(At(path)).AsAsyncOperation();
        }

        public IAsyncOperation<IReadOnlyList<StorageFolder>> GetFoldersAsync()
        {
            IReadOnlyList<StorageFolder> folders = Directory.GetDirectories(Path).Select(d => new StorageFolder(d)).ToList();
            return Task.FromResult(folders).AsAsyncOperation();
        }

        public IAsyncOperation<IReadOnlyList<StorageFile>> GetFilesAsync()
        {
            IReadOnlyList<StorageFile> files = Directory.GetFiles(Path).Select(f => new StorageFile(f)).ToList();
            return Task.FromResult(files).AsAsyncOperation();
        }

        public IAsyncAction DeleteAsync()
        {
            Directory.Delete(Path, true);
            return Task.CompletedTask.AsAsyncAction();
        }
    }

    public sealed class StorageFile
    {
        internal StorageFile(string path)
        {
            Path = path;
        }

        public string Name
        {
            get { return global::System.IO.Path.GetFileName(Path); }
        }

        public string Path { get; private set; }

        public DateTimeOffset DateCreated
        {
            get { return File.GetCreationTime(Path); }
        }

        public string FileType
        {
            get { return global::System.IO.Path.GetExtension(Path); }
        }

        public static IAsyncOperation<StorageFile> GetFileFromApplicationUriAsync(Uri uri)
        {
            var path = UI.Xaml.Markup.XamlLoader.PathOf(uri);
            return (File.Exists(path) ? Task.FromResult(new StorageFile(path)) : Task.FromException<StorageFile>(new FileNotFoundException(path))).AsAsyncOperation();
        }

        public IAsyncAction DeleteAsync()
        {
            File.Delete(Path);
            return Task.CompletedTask.AsAsyncAction();
        }

        public IAsyncOperation<IRandomAccessStream> OpenAsync(FileAccessMode accessMode)
        {
            Stream stream = accessMode == FileAccessMode.Read ? File.OpenRead(Path) : File.Open(Path, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            return Task.FromResult<IRandomAccessStream>(new RandomAccessStreamOverStream(stream)).AsAsyncOperation();
        }

        public IAsyncOperation<StorageStreamTransaction> OpenTransactedWriteAsync()
        {
            return Task.FromResult(new StorageStreamTransaction(Path)).AsAsyncOperation();
        }

        public IAsyncOperation<FileProperties.BasicProperties> GetBasicPropertiesAsync()
        {
            return Task.FromResult(new FileProperties.BasicProperties((ulong)new FileInfo(Path).Length)).AsAsyncOperation();
        }

        public IAsyncOperation<StorageFile> CopyAsync(StorageFolder destinationFolder, string desiredNewName, NameCollisionOption option)
        {
            var target = global::System.IO.Path.Combine(destinationFolder.Path, desiredNewName);
            // Only ReplaceExisting overwrites. With GenerateUniqueName an existing target makes
            // File.Copy throw IOException, whereas the platform would pick a new numbered name.
            File.Copy(Path, target, option == NameCollisionOption.ReplaceExisting);
            return Task.FromResult(new StorageFile(target)).AsAsyncOperation();
        }

        public IAsyncAction CopyAndReplaceAsync(StorageFile fileToReplace)
        {
            File.Copy(Path, fileToReplace.Path, true);
            return Task.CompletedTask.AsAsyncAction();
        }
    }

    /// <summary>Writes go to a side file that replaces the file on commit.</summary>
    public sealed class StorageStreamTransaction : IDisposable
    {
        private readonly string path;
        private readonly RandomAccessStreamOverStream stream;

        internal StorageStreamTransaction(string path)
        {
            this.path = path;
            stream = new RandomAccessStreamOverStream(File.Create(path + ".transaction"));
        }

        public IRandomAccessStream Stream
        {
            get { return stream; }
        }

        public IAsyncAction CommitAsync()
        {
            stream.Stream.Flush();
            stream.Dispose();
            File.Move(path + ".transaction", path, true);
            return Task.CompletedTask.AsAsyncAction();
        }

        public void Dispose()
        {
            stream.Dispose();
            File.Delete(path + ".transaction");
        }
    }

    public static class FileIO
    {
        public static IAsyncOperation<string> ReadTextAsync(StorageFile file)
        {
            return Task.FromResult(File.ReadAllText(file.Path)).AsAsyncOperation();
        }
    }
}

namespace Windows.Storage.FileProperties
{
    public sealed class BasicProperties
    {
        internal BasicProperties(ulong size)
        {
            Size = size;
        }

        public ulong Size { get; private set; }
    }
}

namespace Windows.Storage.Streams
{
    public interface IInputStream : IDisposable { }

    public interface IOutputStream : IDisposable { }

    public interface IRandomAccessStream : IInputStream, IOutputStream
    {
        ulong Size { get; set; }
        ulong Position { get; }
        void Seek(ulong position);
        IOutputStream GetOutputStreamAt(ulong position);
        IInputStream GetInputStreamAt(ulong position);
    }

    /// <summary>A platform stream over a .NET stream.</summary>
    internal sealed class RandomAccessStreamOverStream : IRandomAccessStream
    {
        public RandomAccessStreamOverStream(Stream stream)
        {
            Stream = stream;
        }

        public Stream Stream { get; private set; }

        public ulong Size
        {
            get { return (ulong)Stream.Length; }
            set { Stream.SetLength((long)value); }
        }

        public ulong Position
        {
            get { return (ulong)Stream.Position; }
        }

        public void Seek(ulong position)
        {
            Stream.Position = (long)position;
        }

        /// <summary>
        /// This stub returns the same object with its position moved, so the result shares its
        /// position with the original and disposing it closes the underlying file stream, whereas
        /// the platform returns a separate stream.
        /// </summary>
        public IOutputStream GetOutputStreamAt(ulong position)
        {
            Stream.Position = (long)position;
            return this;
        }

        public IInputStream GetInputStreamAt(ulong position)
        {
            Stream.Position = (long)position;
            return this;
        }

        public void Dispose()
        {
            Stream.Dispose();
        }
    }

    public sealed class InMemoryRandomAccessStream : IRandomAccessStream
    {
        private readonly RandomAccessStreamOverStream inner = new RandomAccessStreamOverStream(new MemoryStream());

        internal Stream Stream { get { return inner.Stream; } }
        public ulong Size { get { return inner.Size; } set { inner.Size = value; } }
        public ulong Position { get { return inner.Position; } }
        public void Seek(ulong position) { inner.Seek(position); }
        public IOutputStream GetOutputStreamAt(ulong position) { inner.Seek(position); return inner; }
        public IInputStream GetInputStreamAt(ulong position) { inner.Seek(position); return inner; }
        /// <summary>
        /// Dispose does nothing in this stub, so the memory stays open and usable, whereas the
        /// platform's InMemoryRandomAccessStream closes on dispose.
        /// </summary>
        public void Dispose() { }
    }

    public sealed class DataWriter : IDisposable
    {
        private readonly global::System.IO.Stream stream;
        private readonly global::System.IO.MemoryStream pending = new global::System.IO.MemoryStream();

        public DataWriter(IOutputStream outputStream)
        {
            stream = global::System.IO.WindowsRuntimeStreamExtensions.AsStreamForWrite(outputStream);
        }

        public void WriteBytes(byte[] value)
        {
            pending.Write(value, 0, value.Length);
        }

        public DataWriterStoreOperation StoreAsync()
        {
            var count = (uint)pending.Length;
            pending.WriteTo(stream);
            pending.SetLength(0);
            return new DataWriterStoreOperation(count);
        }

        /// <summary>
        /// Disposing does nothing in this stub, so the output stream stays open, whereas the
        /// platform's DataWriter closes its stream on dispose unless the stream was detached first.
        /// </summary>
        public void Dispose() { }
    }

    public sealed class DataWriterStoreOperation : IAsyncOperation<uint>
    {
        private readonly uint count;
        internal DataWriterStoreOperation(uint count) { this.count = count; }
        public Task<uint> AsTask() { return Task.FromResult(count); }
    }

    public static class RandomAccessStream
    {
        public static IAsyncOperationWithProgress<ulong, ulong> CopyAsync(IInputStream source, IOutputStream destination)
        {
            return Copy(source, destination, false).AsAsyncOperationWithProgress<ulong, ulong>();
        }

        public static IAsyncOperationWithProgress<ulong, ulong> CopyAndCloseAsync(IInputStream source, IOutputStream destination)
        {
            return Copy(source, destination, true).AsAsyncOperationWithProgress<ulong, ulong>();
        }

        private static async Task<ulong> Copy(IInputStream source, IOutputStream destination, bool close)
        {
            var from = global::System.IO.WindowsRuntimeStreamExtensions.AsStreamForRead(source);
            var to = global::System.IO.WindowsRuntimeStreamExtensions.AsStreamForWrite(destination);
            var start = to.Position;
            await from.CopyToAsync(to);
            await to.FlushAsync();
            var copied = (ulong)(to.Position - start);
            if (close)
            {
                // Only the destination is closed here, whereas the platform's CopyAndCloseAsync
                // closes both the source and the destination.
                to.Dispose();
            }
            return copied;
        }
    }
}

namespace System.IO
{
    using global::Windows.Storage;
    using global::Windows.Storage.Streams;

    public static class WindowsRuntimeStreamExtensions
    {
        internal static Stream Unwrap(object stream)
        {
            var over = stream as RandomAccessStreamOverStream;
            if (over != null)
            {
                return over.Stream;
            }
            var memory = stream as InMemoryRandomAccessStream;
            if (memory != null)
            {
                return memory.Stream;
            }
            // Only the two stream classes of this stub can be converted, whereas the platform
            // adapts any runtime stream.
            throw new NotSupportedException(stream.GetType().Name);
        }

        public static Stream AsStreamForRead(this IInputStream windowsRuntimeStream)
        {
            return Unwrap(windowsRuntimeStream);
        }

        public static Stream AsStreamForWrite(this IOutputStream windowsRuntimeStream)
        {
            return Unwrap(windowsRuntimeStream);
        }

        public static IInputStream AsInputStream(this Stream stream)
        {
            return new RandomAccessStreamOverStream(stream);
        }
    }

    public static class WindowsRuntimeStorageExtensions
    {
        public static Task<Stream> OpenStreamForReadAsync(this StorageFile windowsRuntimeFile)
        {
            return Task.FromResult<Stream>(File.OpenRead(windowsRuntimeFile.Path));
        }

        public static Task<Stream> OpenStreamForWriteAsync(this StorageFile windowsRuntimeFile)
        {
            return Task.FromResult<Stream>(File.Open(windowsRuntimeFile.Path, FileMode.OpenOrCreate, FileAccess.ReadWrite));
        }
    }
}
