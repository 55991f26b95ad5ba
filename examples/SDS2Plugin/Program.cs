using System;
using System.IO;
using DormeNex.SDS2.HybridPlugins;
using DormeNex.SDS2.HybridPlugins.Services;

namespace SDS2Plugin
{
    /// <summary>
    /// Does the host's part for a plug-in: asks for the SDS2 info service (the stand-in's licence
    /// check refuses it), then loads a folder of Python scripts and calls a function of one.
    /// Usage: SDS2Plugin [scripts folder]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                new SDS2InfoService(true);
                Console.WriteLine("SDS2 info service ready");
            }
            catch (Exception e)
            {
                Console.WriteLine($"SDS2 info service refused: {e.Message}");
            }

            var scripts = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "scripts");
            // The host puts the plug-in's script folder on the Python path before Python starts.
            Environment.SetEnvironmentVariable("SDS2_PYTHONPATH", Path.GetFullPath(scripts));
            var python = PythonCaller.GetInstance();
            python.Initilize(scripts);
            double weight = python.Invoke<double>("members", members => (double)members.beam_weight(6.0, 42.2));
            Console.WriteLine($"members.beam_weight(6.0, 42.2) = {weight}");
            return 0;
        }
    }
}
