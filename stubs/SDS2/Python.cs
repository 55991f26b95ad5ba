// Stand-in for the API of SDS2 (see Database.cs): the host's embedded Python, handed on to
// pythonnet with the machine's Python 3.11 library (PYTHONNET_PYDLL, else libpython3.11.so.1.0).
// The setting SDS2_PYTHONPATH names folders (':'-separated) that the host puts on Python's path.
using System;
using Python.Runtime;

namespace DormeNex.SDS2.Python
{
    public static class Module
    {
        /// <summary>
        /// Imports a module; the first call starts Python, and the calling thread keeps the
        /// interpreter lock, as in the host.
        /// </summary>
        public static dynamic Import(string name)
        {
            if (!PythonEngine.IsInitialized)
            {
                Runtime.PythonDLL ??= Environment.GetEnvironmentVariable("PYTHONNET_PYDLL") ?? "libpython3.11.so.1.0";
                // At exit the lock is let go, so that Python's own shutdown can take it.
                AppDomain.CurrentDomain.ProcessExit += (s, e) => PythonEngine.BeginAllowThreads();
                PythonEngine.Initialize();
                dynamic path = Py.Import("sys").GetAttr("path");
                foreach (var folder in (Environment.GetEnvironmentVariable("SDS2_PYTHONPATH") ?? "").Split(':', StringSplitOptions.RemoveEmptyEntries))
                    path.append(folder);
            }
            return Py.Import(name);
        }
    }
}
