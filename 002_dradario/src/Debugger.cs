/*
 * Holds process-wide static settings: an assembly used for identity, the application GUID and
 * short name read from it, an active flag, a verbosity level and a message list that is created on
 * first access.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace dradario
{
    public static class Debugger
    {
        /// <summary>
        /// If unset, this falls back to GetExecutingAssembly, which is the assembly containing this
        /// code, not the caller's assembly.
        /// </summary>
        public static Assembly CallingAssembly { get { if (_CallingAssembly == null) { _CallingAssembly = Assembly.GetExecutingAssembly(); } return _CallingAssembly; } set { _CallingAssembly = value; } }
        private static Assembly _CallingAssembly { get; set; }
        /// <summary>
        /// Reads the first GuidAttribute on each call; an assembly without one makes the [0] index
        /// throw.
        /// </summary>
        public static Guid ApplicationID { get { return new Guid(((GuidAttribute)CallingAssembly.GetCustomAttributes(typeof(GuidAttribute), true)[0]).Value); } }
        /// <summary>
        /// Takes the part of FullName before the first comma, so "dradario, Version=…, Culture=…"
        /// yields "dradario".
        /// </summary>
        public static string AssemblyName { get { return CallingAssembly.FullName.Split(',')[0]; } }
        private static bool _active { get; set; }
        public static bool Active { get { return _active; } set { _active = value; } }

        private static List<string> _Messages { get; set; }
        /// <summary>
        /// Assigning null leaves the backing list null, and the next get creates an empty one.
        /// </summary>
        public static List<string> Messages { get { if (_Messages == null) { _Messages = new List<string>(); } return _Messages; } set { if (_Messages == null) { _Messages = new List<string>(); } _Messages = value; } }

        public static byte Verbosity { get; set; }

        public static Task ThrowAsyncError(string msg)
        {
            return null;
        }
    }
}
