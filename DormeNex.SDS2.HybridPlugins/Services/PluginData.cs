/*
 * Writes and reads one JSON file per plugin and file name under "main/<pluginName>/" in the job
 * folder that SDS2InfoService records when a job is opened by name.
 */
using System;
using System.IO;
using System.Text.Json;

namespace DormeNex.SDS2.HybridPlugins.Services
{
    public class PluginData
    {
        private readonly SDS2InfoService _info;

        public PluginData(SDS2InfoService infoService)
        {
            _info = infoService;
        }

        public void Serialize(object data, string pluginName, string fileName)
        {
            var dirPath = _info.JobFolder + "main/" + pluginName;
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            // WriteAllText replaces any existing file with the new JSON.
            File.WriteAllText(_info.JobFolder + "main/" + pluginName + "/" + fileName + ".json",
                JsonSerializer.Serialize(data));
        }

        public T Deserialize<T>(string pluginName, string fileName)
        {
            var path = _info.JobFolder + "main/" + pluginName + "/" + fileName + ".json";
            if (File.Exists(path))
            {
                return JsonSerializer.Deserialize<T>(File.ReadAllText(path));
            }

            // A missing file yields a new T from its parameterless constructor, so callers get
            // defaults instead of null.
            return (T)Activator.CreateInstance(typeof(T));
        }
    }
}
