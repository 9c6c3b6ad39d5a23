/*
 * Debug event arguments carrying one message string, optionally built from a format pattern.
 */
namespace dradario.customEvents {
    public class DebugEventArgs : stringEventArgs {
        /// <summary>
        /// Formats at construction; a placeholder with no matching argument throws FormatException.
        /// </summary>
        public DebugEventArgs(string Format, params object[] args) : base(string.Format(Format, args)) {
        }

        public DebugEventArgs(string message) : base(message) {
        }
    }
}
