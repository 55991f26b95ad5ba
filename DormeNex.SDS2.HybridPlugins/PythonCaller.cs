/*
 * Loads every file in a folder as a Python module once, keeps the modules by name, and lets
 * callers run delegates against a named module through one shared instance. Initilize must run
 * before Invoke or InvokeVoid, which otherwise find nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DormeNex.SDS2.Python;

namespace DormeNex.SDS2.HybridPlugins
{
    public class PythonCaller
    {
        private static PythonCaller _instance = null;
        private bool _hasInited = false;
        private Dictionary<string, dynamic> _modules;

        private PythonCaller()
        {
            _modules = new Dictionary<string, dynamic>();
        }

        public static PythonCaller GetInstance()
        {
            return _instance ?? (_instance = new PythonCaller());
        }

        public void Initilize(string folderPath)
        {
            if (!_hasInited)
            {
                // The flag is set before loading, so any later call returns at once, even if this
                // one threw partway through the folder.
                _hasInited = true;

                dynamic imp = Module.Import("imp");
                dynamic builtins = Module.Import("builtins");
                dynamic sys = Module.Import("sys");

                foreach (string filePath in Directory.GetFiles(folderPath))
                {
                    // Register module
                    string moduleName = Path.GetFileName(filePath).Replace(".py", "");
                    dynamic module = imp.new_module(moduleName);

                    string script = File.ReadAllText(filePath);

                    // Runs the script inside the new module's namespace and registers it under its
                    // name, so the lookup by name finds it wherever the folder is.
                    builtins.exec(script, module.__dict__);
                    sys.modules[moduleName] = module;

                    // Importing by name now returns the module just placed in sys.modules.
                    module = Module.Import(moduleName);

                    // When two files give the same name, the dictionary keeps the first module
                    // while sys.modules holds the last.
                    if (!_modules.ContainsKey(moduleName))
                    {
                        _modules.Add(moduleName, module);
                    }
                }
            }
        }


        public T Invoke<T>(string module, Func<dynamic, T> method)
        {
            if (_modules.ContainsKey(module))
            {
                return method(_modules[module]);
            }
            // An unknown module name yields default(T) without calling the delegate.
            return default;
        }

        public void InvokeVoid(string module, Action<dynamic> method)
        {
            if (_modules.ContainsKey(module))
            {
                method(_modules[module]);
            }
        }
    }
}
