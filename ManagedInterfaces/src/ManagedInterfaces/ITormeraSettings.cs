/*
 * Declares the settings handed to each component at start: four IntPtr getters, a per-module
 * language call, and registration of command-line executors under an int id.
 */
using System;

namespace ManagedInterfaces
{
    public interface ICommandLineExecutor
    {
        /// <summary>
        /// Returns an int and takes a flag telling whether another instance started the call.
        /// </summary>
        int ExecuteCommandLine(System.Collections.Generic.List<String> commandLineParameters, bool wasInitiatedByOtherInstance);
    };

    public interface ITormeraSettings
    {
        IntPtr getUnmanagedInterfacesSetter();
        IntPtr getUnmanagedRSConfig();
        IntPtr getUnmanagedModuleInfo();
        IntPtr getTranslatableStrings();
        
        void SetLanguageInDll(int moduleId);
        void RegisterCommandLineExecutor(ICommandLineExecutor executor, int executorId);
    };
}
