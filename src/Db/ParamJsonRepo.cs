/*
 * Stores named parameters as top-level keys of a JSON object in param.json. Every call rereads the
 * file, and SetValue rewrites the whole file. EnsureFile must run first, because reading a missing
 * file throws. The shared lock keeps a read from seeing a half-written file inside this process.
 */
using System.IO;
using Newtonsoft.Json.Linq;

namespace Com.Welrivex.Db
{
    /// <summary>
    /// 参数文件（JSON），位于程序目录下
    /// </summary>
    public static class ParamJsonRepo
    {
        private static readonly object Lock = new object();

        public static string FilePath { get; } = Path.Combine(SysParam.AppDir, "param.json");

        /// <summary>参数文件不存在时创建</summary>
        public static void EnsureFile()
        {
            lock (Lock)
            {
                if (!File.Exists(FilePath))
                    File.WriteAllText(FilePath, "{}");
            }
        }

        public static bool TryGetValue<T>(string key, out T value)
        {
            lock (Lock)
            {
                // A missing key returns null here, so TryGetValue returns false and sets value to
                // default.
                var token = Load()[key];
                value = token == null ? default : token.ToObject<T>();
                return token != null;
            }
        }

        /// <summary>设置参数并保存文件</summary>
        public static void SetValue<T>(string key, T value)
        {
            lock (Lock)
            {
                var root = Load();
                root[key] = JToken.FromObject(value);
                // A read-modify-write under one lock, so other keys already in the file are kept.
                File.WriteAllText(FilePath, root.ToString());
            }
        }

        private static JObject Load() => JObject.Parse(File.ReadAllText(FilePath));
    }

    /// <summary>
    /// 底玻镁打包延时参数
    /// </summary>
    public class BBM_DelayTimeParam
    {
        /// <summary>延时时间</summary>
        public int DelayTime { get; set; }
    }
}
