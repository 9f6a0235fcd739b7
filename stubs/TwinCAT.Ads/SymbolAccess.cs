// Replacement for Beckhoff's TwinCAT.Ads (not served here): how PLC symbols are reached by handle.
using System.Text;

namespace TwinCAT.Ads.TypeSystem
{
    internal static class SymbolAccess
    {
        /// <summary>Index group: handle of a symbol, by its name.</summary>
        public const int HandleByName = 0xF003;

        /// <summary>Index group: value of a symbol, by its handle (index offset).</summary>
        public const int ValueByHandle = 0xF005;

        /// <summary>Index group: release a handle (written as the data).</summary>
        public const int ReleaseHandle = 0xF006;

        public static byte[] EncodeName(string name)
        {
            return Encoding.ASCII.GetBytes(name + "\0");
        }
    }
}
