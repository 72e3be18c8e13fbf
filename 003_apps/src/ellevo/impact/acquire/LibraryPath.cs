using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Text;
using System.IO;

namespace ellevo.impact.acquire
/// @cond HIDDEN_SYMBOLS
{
    /// <summary>
    /// <p class="title">This class allows to modify the library path.</p>
    /// <p class="access">Accessible through all libraries.</p>
    /// </summary>
    public static class LibraryPath
    {
        /// <summary>
        /// All of these are assigned once, in the static constructor, and never reassigned. Only
        /// the two linked lists change afterwards, each under its own lock.
        /// </summary>
        static readonly string PATH_VARIABLE_;
        static readonly string ORIGINAL_NATIVE_PATH_;
        static readonly string ORIGINAL_MANAGED_PATH_;
        static readonly LinkedList<string> ADDITIONAL_NATIVE_PATHS_;
        static readonly LinkedList<string> ADDITIONAL_MANAGED_PATHS_;
        static readonly byte[] originalPublicKey_;

        /// <summary>
        /// Runs once, before the first use of the class. An exception thrown here makes every later
        /// access to LibraryPath fail with TypeInitializationException.
        /// </summary>
        static LibraryPath()
        {
            string operatingSystemString;
            string directory = null;

            // get the path system dependent directory where the native libraries are (used to determine the path variable to use)
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Unix selects LD_LIBRARY_PATH and the linux directory layout below.
                operatingSystemString = "linux";
                PATH_VARIABLE_ = "LD_LIBRARY_PATH";
            }
            else if (Environment.OSVersion.Platform == PlatformID.Win32NT || Environment.OSVersion.Platform == PlatformID.Win32S || Environment.OSVersion.Platform == PlatformID.Win32Windows)
            {
                operatingSystemString = "windows";
                PATH_VARIABLE_ = "PATH";
            }
            else
            {
                // Any other platform stops here, before the path variable is touched.
                throw new InvalidProgramException("Cannot set path variable. Platform " + Environment.OSVersion.Platform.ToString() + " is not supported.");
            }

            // a little helper string
            string location = Assembly.GetExecutingAssembly().Location;
            // removes assembly name to get directory where assembly resides
            location = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));

            // get build directory set by user
            if (operatingSystemString == "linux")
            {
                directory = Environment.GetEnvironmentVariable("WELBERO_ACQUIRE_BUILD_DIR");
            }
            else // windows
            {
                // IntPtr.Size tells a 32-bit process (4) from a 64-bit one (8), and each reads its
                // own build directory variable.
                if (IntPtr.Size == 4)
                {
                    directory = Environment.GetEnvironmentVariable("WELBERO_ACQUIRE_BUILD_X86_DIR");
                }
                else if (IntPtr.Size == 8)
                {
                    directory = Environment.GetEnvironmentVariable("WELBERO_ACQUIRE_BUILD_X64_DIR");
                }
                else
                {
                    throw new InvalidProgramException("An operating system using " + (IntPtr.Size * 8).ToString() + " bit pointers is not supported.");
                }
            }

            // A missing build directory falls back to the install directory only on linux. On
            // windows, directory stays null and the path variable is left unchanged.
            if (directory == null)
            {
                // if no user directory is present on linux, try installation directory. Maybe the user wants to use the installed libraries
                string build_config = null;
                if (operatingSystemString == "linux")
                {
                    // If WELBERO_ACQUIRE_DIR is unset, install_dir is null, and C# concatenates
                    // null as an empty string. The result is then a path starting at the root,
                    // such as /lib/x86_64.
                    string install_dir = Environment.GetEnvironmentVariable("WELBERO_ACQUIRE_DIR");
                    directory = install_dir + Path.DirectorySeparatorChar;
                    directory += "lib";
                    // the type of library has to be set here
                    // CURRENTLY hardcoding x86_64
                    build_config = "x86_64";
                    directory += Path.DirectorySeparatorChar + build_config;
                }
            }
            else if (operatingSystemString == "linux")
            {
                // A linux build directory always maps to <build dir>/lib, whatever the build
                // configuration.
                directory += Path.DirectorySeparatorChar + "lib";
            }
            else
            {
                // On windows the result is <dir>\bin\ when no configuration is set. With
                // configuration Release it becomes <dir>\bin\Release for a 32-bit process and
                // <dir>\bin\x64\Release for a 64-bit one.
                directory += Path.DirectorySeparatorChar + "bin" + Path.DirectorySeparatorChar;

                // get build result from user. On linux it is not needed because the path does not depend on it.
                string build_result = Environment.GetEnvironmentVariable("WELBERO_ACQUIRE_BUILD_CONFIGURATION");
                if (build_result != null)
                {
                    if (IntPtr.Size == 4)
                    {
                        // x86 build
                        directory += build_result;
                    }
                    else if (IntPtr.Size == 8)
                    {
                        directory += "x64" + Path.DirectorySeparatorChar + build_result;
                    }
                }
            }

            // get the current path variable
            ORIGINAL_NATIVE_PATH_ = Environment.GetEnvironmentVariable(PATH_VARIABLE_, EnvironmentVariableTarget.Process);

            // With no directory, the existing path is kept as it is, even if it is empty.
            if (directory != null)
            {
                // if path variable can not be obtained create it
                if (ORIGINAL_NATIVE_PATH_ == null || ORIGINAL_NATIVE_PATH_.Trim().Length == 0)
                {
                    // An empty path on windows simply becomes the directory. On linux an empty
                    // LD_LIBRARY_PATH is treated as an error.
                    if (operatingSystemString == "windows")
                    {
                        // no point in putting "." in the native path. On windows the application folder will be parsed anyway
                        // however it *is* necessary on linux
                        ORIGINAL_NATIVE_PATH_ = directory;
                    }
                    else
                    {
                        throw new InvalidProgramException(PATH_VARIABLE_ + " has not been set for platform " + operatingSystemString);
                    }
                }
                else
                {
                    // On linux the directory goes last, after the existing entries. On windows it
                    // goes first, so it is searched before anything else. For example, on linux
                    // /usr/lib becomes /usr/lib:<dir>.
                    if( operatingSystemString == "linux" )
                    {
                        // trim in case the variable was not set by anything and therefore contains white spaces or something like this
                        ORIGINAL_NATIVE_PATH_ = ORIGINAL_NATIVE_PATH_.Trim() + Path.PathSeparator + directory;
                    }
                    else
                    {
                        ORIGINAL_NATIVE_PATH_ = directory + Path.PathSeparator + ORIGINAL_NATIVE_PATH_.Trim();
                    }
                }
            }

            // set the new path variable
            Environment.SetEnvironmentVariable(PATH_VARIABLE_, ORIGINAL_NATIVE_PATH_, EnvironmentVariableTarget.Process);

            // For an assembly from the global assembly cache the managed path is empty. The file
            // checked next to it then becomes a rooted name such as \Foo.dll.
            ORIGINAL_MANAGED_PATH_ = Assembly.GetExecutingAssembly().GlobalAssemblyCache ? String.Empty : location;
            ADDITIONAL_NATIVE_PATHS_ = new LinkedList<string>();
            ADDITIONAL_MANAGED_PATHS_ = new LinkedList<string>();
            // Public key of this assembly. Assemblies found next to it are loaded only if they
            // carry the same key.
            originalPublicKey_ = Assembly.GetExecutingAssembly().GetName().GetPublicKey();

            // if the dependencies are not found anywhere (the only chance to cope with dependencies is to have them in the path which was set above),
            // this function will be called. As the managed assembly does not know where the dependencies are (they could have been added
            // onto the path at runtime), every directory that was added will be checked
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(onAssemblyResolve);
        }

        /// <summary>
        /// <p class="title">This function is needed to activate this class.</p>
        /// </summary>
        public static void init() { }

        //-----------------------------------------------------------------------------
        static void updateNativePaths()
        {
            // Holds the same lock as addNativePath and removeNativePath, which call this while
            // already holding it. The monitor is reentrant, so this does not deadlock.
            lock (ADDITIONAL_NATIVE_PATHS_)
            {
                StringBuilder stringBuilder = new StringBuilder();

                // add the paths that were added onto the system path
                foreach (var libraryPath in ADDITIONAL_NATIVE_PATHS_)
                {
                    stringBuilder.Append(libraryPath);
                    stringBuilder.Append(Path.PathSeparator);
                }

                // The variable is rebuilt as the added paths, in insertion order, followed by the
                // original value; added paths always come first. For example, added A and B with
                // original P give A;B;P on windows. When the original is empty, the trailing
                // separator is removed instead.
                if (ORIGINAL_NATIVE_PATH_.Length == 0 && stringBuilder.Length > 0)
                {
                    // if there is no original path, remove the last path separator
                    stringBuilder.Remove(stringBuilder.Length - 1, 1);
                }
                else
                {
                    // restore the path string from the beginning
                    stringBuilder.Append(ORIGINAL_NATIVE_PATH_);
                }

                // Only this process's environment changes.
                Environment.SetEnvironmentVariable(PATH_VARIABLE_, stringBuilder.ToString(), System.EnvironmentVariableTarget.Process);
            }
        }

        //-----------------------------------------------------------------------------
        static Assembly onAssemblyResolve(Object sender, ResolveEventArgs args)
        {
            // Resolution can be raised on several threads, so the managed path list is read under
            // its lock.
            lock (ADDITIONAL_MANAGED_PATHS_)
            {
                // Only the simple name is kept: "Foo, Culture=neutral" becomes "Foo".
                string libraryName = args.Name.IndexOf(',') == -1 ? args.Name : args.Name.Substring(0, args.Name.IndexOf(","));

                // A trailing backslash is dropped before the file name is built.
                if (libraryName[libraryName.Length - 1] == '\\')
                {
                    libraryName = libraryName.Substring(0, libraryName.Length - 1);
                }

                // Only files named <name>.dll are considered.
                string libraryPath = Path.DirectorySeparatorChar + libraryName + ".dll";

                // check if this assembly was the one that was referenced
                if (File.Exists(ORIGINAL_MANAGED_PATH_ + libraryPath))
                {
                    // A file next to this assembly is loaded only when its public key matches.
                    // Otherwise the search goes on to the added paths.
                    byte[] publicKey = AssemblyName.GetAssemblyName(ORIGINAL_MANAGED_PATH_ + libraryPath).GetPublicKey();

                    if (publicKey != null && originalPublicKey_.SequenceEqual(publicKey))
                    {
                        return Assembly.LoadFrom(ORIGINAL_MANAGED_PATH_ + libraryPath);
                    }
                }

                // check the paths that have been added as the assembly was not our assembly
                foreach (var path in ADDITIONAL_MANAGED_PATHS_)
                {
                    if (File.Exists(path + libraryPath))
                    {
                        return Assembly.LoadFrom(path + libraryPath);
                    }
                }

                // Returning null leaves the load to fail as it would without this handler.
                return null;
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">This function allows to add one or more directory to the native library search path.</p>
        /// </summary>
        /// <param name="libraryPaths">
        /// <p style="margin-bottom:3px">
        /// [in] The path to be added.
        /// </p>
        /// </param>
        public static void addNativePath(params string[] libraryPaths)
        {
            lock (ADDITIONAL_NATIVE_PATHS_)
            {
                bool updatePaths = false;

                // Entries are trimmed before comparison, so " A " and "A" count as the same path,
                // and duplicates are ignored. A null entry throws NullReferenceException from
                // Trim.
                foreach (var libraryPath in libraryPaths.Select(x => x.Trim()))
                {
                    if (!ADDITIONAL_NATIVE_PATHS_.Contains(libraryPath))
                    {
                        ADDITIONAL_NATIVE_PATHS_.AddLast(libraryPath);
                        updatePaths = true;
                    }
                }

                // The environment is rewritten only when the list actually changed.
                if (updatePaths)
                {
                    updateNativePaths();
                }
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">This function allows to remove one or more directory from the native library search path.</p>
        /// </summary>
        /// <param name="libraryPaths">
        /// <p style="margin-bottom:3px">
        /// [in] The path to be removed.
        /// </p>
        /// </param>
        public static void removeNativePath(params string[] libraryPaths)
        {
            lock (ADDITIONAL_NATIVE_PATHS_)
            {
                bool updatePaths = false;

                foreach (var libraryPath in libraryPaths.Select(x => x.Trim()))
                {
                    // Removal compares the trimmed text exactly, and paths that were never added
                    // are ignored.
                    if (ADDITIONAL_NATIVE_PATHS_.Contains(libraryPath))
                    {
                        ADDITIONAL_NATIVE_PATHS_.Remove(libraryPath);
                        updatePaths = true;
                    }
                }

                if (updatePaths)
                {
                    updateNativePaths();
                }
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">This function allows to add one or more directory to the managed library search path.</p>
        /// </summary>
        /// <param name="libraryPaths">
        /// <p style="margin-bottom:3px">
        /// [in] The path to be added.
        /// </p>
        /// </param>
        public static void addManagedPath(params string[] libraryPaths)
        {
            // Managed paths only affect later assembly resolution, so no environment variable is
            // rewritten here.
            lock (ADDITIONAL_MANAGED_PATHS_)
            {
                foreach (var libraryPath in libraryPaths.Select(x => x.Trim()))
                {
                    if (!ADDITIONAL_MANAGED_PATHS_.Contains(libraryPath))
                    {
                        ADDITIONAL_MANAGED_PATHS_.AddLast(libraryPath);
                    }
                }
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">This function allows to remove one or more directory from the managed library search path.</p>
        /// </summary>
        /// <param name="libraryPaths">
        /// <p style="margin-bottom:3px">
        /// [in] The path to be removed.
        /// </p>
        /// </param>
        public static void removeManagedPath(params string[] libraryPaths)
        {
            lock (ADDITIONAL_MANAGED_PATHS_)
            {
                foreach (var libraryPath in libraryPaths.Select(x => x.Trim()))
                {
                    if (ADDITIONAL_MANAGED_PATHS_.Contains(libraryPath))
                    {
                        ADDITIONAL_MANAGED_PATHS_.Remove(libraryPath);
                    }
                }
            }
        }
    }
/// @endcond
}
