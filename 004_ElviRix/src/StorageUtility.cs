/*
 * Reads, writes and deletes text files and folders under the app's local data folder, addressing
 * each by a relative path whose parts may be separated by '/' or '\'. Every method starts at
 * ApplicationData.Current.LocalFolder and walks one segment at a time, skipping blank segments,
 * and treats the last segment as the file name where a file is meant. SaveFile writes UTF-8 text
 * or, given null, deletes the file, while LoadFile reads text back through GetStorageFile. Most
 * methods catch failures and return null instead of throwing, so callers must check their results
 * for null.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Windows.Storage;

namespace ElviRix
{
    static class StorageUtility
    {
        public static async Task SaveFile(string txt, string filepath)
        {
            var local = ApplicationData.Current.LocalFolder;
            // For "data/users/1.json" the split gives ["data", "users", "1.json"]: the loop opens
            // or creates "data" and then "users", and "1.json" becomes the file name.
            var subfolders = filepath.Split('/', '\\');

            // The bound stops one short so the last segment is used as the file name rather than
            // as a folder; blank segments from doubled or leading separators are skipped.
            for (int i = 0; i < subfolders.Length - 1; i++)
            {
                var subfolder = subfolders[i];
                if (string.IsNullOrWhiteSpace(subfolder))
                    continue;

                local = await local.CreateFolderAsync(subfolder, CreationCollisionOption.OpenIfExists);
            }

            // A null text means delete. The parent folders have already been created by the loop
            // above, and a missing file or failed delete is silently ignored.
            if (txt == null)
            {
                try
                {
                    var _file = await local.GetFileAsync(subfolders.Last());
                    if (_file != null)
                    {
                        await _file.DeleteAsync();
                    }
                }
                catch
                {
                }
                return;
            }

            // ReplaceExisting truncates any old file, so a shorter new text leaves no trailing
            // bytes from the previous content. A failure here is not caught and reaches the
            // caller.
            var file = await local.CreateFileAsync(subfolders.Last(), CreationCollisionOption.ReplaceExisting);

            using (var stream = await file.OpenStreamForWriteAsync())
            {
                // Encoding.UTF8.GetBytes writes no byte order mark.
                var bytes = System.Text.Encoding.UTF8.GetBytes(txt);
                await stream.WriteAsync(bytes, 0, bytes.Length);
            }
        }

        public static async Task<string> LoadFile(string filepath)
        {
            try
            {
                var file = await GetStorageFile(filepath);
                // GetStorageFile runs without creation, so a missing file or folder comes back as
                // null. Read errors are turned into null by the catch below as well.
                if (file == null)
                {
                    return null;
                }
                using (var stream = await file.OpenStreamForReadAsync())
                {
                    var reader = new StreamReader(stream);
                    return await reader.ReadToEndAsync();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// This method will find specific folder with the given path.
        /// </summary>
        /// <param name="folderpath">folder path</param>
        /// <param name="createIfExsits">if it is true, it will create a folder if it is not exsit. Otherwise null will be return when it is not exsit</param>
        public static async Task<StorageFolder> GetStorageFolder(string folderpath, bool createIfExsits = false)
        {
            try
            {
                var local = ApplicationData.Current.LocalFolder;
                var subfolders = folderpath.Split('/', '\\');

                // Unlike the file methods, every segment is treated as a folder. A path made only
                // of blank segments returns the local folder itself.
                foreach (var subfolder in subfolders)
                {
                    if (string.IsNullOrWhiteSpace(subfolder))
                        continue;

                    if (createIfExsits)
                        local = await local.CreateFolderAsync(subfolder, CreationCollisionOption.OpenIfExists);
                    else
                        local = await local.GetFolderAsync(subfolder);
                }


                return local;
            }
            catch { return null; }
        }

        /// <summary>
        /// This method will find specific file with the given path.
        /// </summary>
        /// <param name="filepath">file path</param>
        /// <param name="createIfExsits">if it is true, it will create a file if it is not exsit. Otherwise null will be return when it is not exsit</param>
        public static async Task<StorageFile> GetStorageFile(string filepath, bool createIfExsits = false)
        {
            try
            {
                var local = ApplicationData.Current.LocalFolder;
                var subfolders = filepath.Split('/', '\\');

                for (int i = 0; i < subfolders.Length - 1; i++)
                {
                    var subfolder = subfolders[i];
                    if (string.IsNullOrWhiteSpace(subfolder))
                        continue;

                    if (createIfExsits)
                        local = await local.CreateFolderAsync(subfolder, CreationCollisionOption.OpenIfExists);
                    else
                        local = await local.GetFolderAsync(subfolder);
                }

                StorageFile ret;
                if (createIfExsits)
                    ret = await local.CreateFileAsync(subfolders.Last(), CreationCollisionOption.OpenIfExists);
                else
                    ret = await local.GetFileAsync(subfolders.Last());

                return ret;
            }
            catch (FileNotFoundException)
            {
                // Only a not-found exception, whether for a folder or for the file, is logged.
                // Every other failure falls to the bare catch and returns null without a message.
                Utilities.ShowDebugMsg("File at (" + filepath + ") is not exsit.");
                return null;
            }
            catch
            {
                return null;
            }
        }

        public static async Task<StorageFolder> CreateStorageFolder(string folderpath, CreationCollisionOption options)
        {
            try
            {
                var local = ApplicationData.Current.LocalFolder;
                var subfolders = folderpath.Split('/', '\\');

                foreach (var subfolder in subfolders)
                {
                    if (string.IsNullOrWhiteSpace(subfolder))
                        continue;

                    // The options are applied to every segment, not only the last. With
                    // FailIfExists, for example, any parent folder that already exists throws, and
                    // the method returns null.
                    local = await local.CreateFolderAsync(subfolder, options);
                }

                return local;
            }
            catch { return null; }
        }

        public static async Task<StorageFile> CreateStorageFile(string filepath, CreationCollisionOption options)
        {
            try
            {
                var local = ApplicationData.Current.LocalFolder;
                var subfolders = filepath.Split('/', '\\');

                for (int i = 0; i < subfolders.Length - 1; i++)
                {
                    var subfolder = subfolders[i];
                    if (string.IsNullOrWhiteSpace(subfolder))
                        continue;

                    // Parent folders are opened, or created when missing; the options apply to the
                    // file alone, so a replaced file leaves its folders' other files in place.
                    local = await local.CreateFolderAsync(subfolder, CreationCollisionOption.OpenIfExists);
                }

                // When creation fails, for instance under FailIfExists with an existing file, the
                // catch returns null.
                var ret = await local.CreateFileAsync(subfolders.Last(), options);

                return ret;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Lists the subfolders and files before deleting anything, then deletes the files first
        /// and recurses into each subfolder. A null folder does nothing, and delete failures are
        /// not caught.
        /// </summary>
        public static async Task Delete(this StorageFolder folder)
        {
            if (folder != null)
            {
                var folders = await folder.GetFoldersAsync();
                var files = await folder.GetFilesAsync();
                foreach (var file in files)
                {
                    await file.DeleteAsync();
                }
                foreach (var floder in folders)
                {
                    await Delete(floder);
                }
            }
        }
    }
}
