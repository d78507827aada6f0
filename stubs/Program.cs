// Stand-in for the card terminal's loadparm.exe. No terminal is attached here, so it writes into
// the file p in the working directory only the arguments it was given and says so.
using System.IO;

namespace LoadParm
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            File.WriteAllLines("p", new[]
            {
                "loadparm.exe " + string.Join(" ", args),
                "No card terminal is attached: this loadparm.exe is a stand-in."
            });
        }
    }
}
