/*
 * Loads and saves objects as JSON files, checks whether a file exists in a folder, and reads a web
 * resource or a file from the install folder into a byte array. Open, Save and
 * ConvertWebFileToByteArray catch every exception, write its message to debug output, report it to
 * Umeng analytics, and return null or nothing. ExistFile turns any failure into false.
 * ConvertLocalFileToByteArray has no catch, so its errors reach the caller.
 */
using System;
using System.IO;
using System.Linq;
using Windows.Storage;
using BrileRen.UAP.Common;
using WinRTXamlToolkit.IO.Serialization;
using System.Threading.Tasks;
using UmengSDK;
using Windows.Storage.Streams;
using Windows.Web.Http;
using System.Diagnostics;

namespace BrileRen.UAP.Toutiao.Utilities
{
    /// <summary>
    /// 文件类
    /// </summary>
    public class FileHelper : SingletonProvider<FileHelper>
    {
        /// <summary>
        /// 打开文件
        /// </summary>
        public async Task<T> Open<T>(string filePath)
            where T :  class ,new()
        {
            
            try
            {
                T result = await JsonSerialization.LoadFromJsonFile<T>(filePath, null);
                return result;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                UmengAnalytics.TrackException(ex, "打开本地json文件出错");
                // Any load failure, including a missing or malformed file, ends here, so callers
                // must check for null.
                return null;
            }
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        public async Task Save<T>(string filePath, T objectToSave)
        {
         
            try
            {
                // ReplaceExisting overwrites any file already at this path.
                await JsonSerialization.SerializeAsJson(objectToSave, filePath, null, CreationCollisionOption.ReplaceExisting);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                // The error is swallowed, so the returned task still completes normally and
                // callers cannot tell the save failed.
                UmengAnalytics.TrackException(ex, "保存本地json文件出错");
            }
        }

        /// <summary>
        /// 检查文件夹中是否存在文件
        /// </summary>
        public async Task<bool> ExistFile(StorageFolder folder,string fileName)
        {
            try
            {             
               // The returned file is discarded; only whether the lookup throws matters.
               await folder.GetFileAsync(fileName);
                return true;
            }
            catch
            {
                // Every exception, not only a missing file, is reported as false.
                return false;
            }
        }

        /// <summary>
        /// 将网络文件转换为二进制流
        /// </summary>
        public async Task<byte[]> ConvertWebFileToByteArray(string url)
        {
            using HttpClient client = new HttpClient();
            try
            {
                using (var stream = (await client.GetInputStreamAsync(new Uri(url))).AsStreamForRead())
                {
                    // The whole response is buffered in memory before being copied out as an
                    // array.
                    var read = new MemoryStream();
                    await stream.CopyToAsync(read);
                    return read.ToArray();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                UmengAnalytics.TrackException(ex, "转换网络文件为二进制流出错");
            }

            // Reached only after a failed download: callers get null, not data.
            return null;
        }

        /// <summary>
        /// 将安装目录中的文件转换为二进制流
        /// </summary>
        public async Task<byte[]> ConvertLocalFileToByteArray(string path)
        {
            var installationFolder = Windows.ApplicationModel.Package.Current.InstalledLocation;
            // The path is relative to the package's install folder; a missing file throws straight
            // to the caller.
            var file = await installationFolder.GetFileAsync(path);
            using (var stream = await file.OpenStreamForReadAsync())
            {
                byte[] read = new byte[stream.Length];
                await stream.ReadAsync(read, 0, (int)stream.Length);
                return read;
            }
        }
    }
}
