/*
 * Saves and loads a plugin's setup as a single "main/<pluginName>.json" file in the job folder
 * from SDS2InfoService, without creating any directories.
 */
using System;
using System.IO;
using System.Text.Json;

namespace DormeNex.SDS2.HybridPlugins.Services
{
    public class SetupSerializer
    {
        private readonly SDS2InfoService _info;

        public SetupSerializer(SDS2InfoService infoService)
        {
            _info = infoService;
        }

        public void Serialize(object setup, string pluginName)
        {
            File.WriteAllText(_info.JobFolder + "main/" + pluginName + ".json", JsonSerializer.Serialize(setup));
        }

        public T Deserialize<T>(string pluginName)
        {
            var path = _info.JobFolder + "main/" + pluginName + ".json";
            if (File.Exists(path))
            {
                return JsonSerializer.Deserialize<T>(File.ReadAllText(path));
            }

            // With no saved file, a new T from its parameterless constructor supplies the
            // defaults.
            return (T)Activator.CreateInstance(typeof(T));
        }
    }
}
