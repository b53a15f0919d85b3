// Stand-in for the card reader program PN532CardReader, which is not rebuilt here:
// an update package carries it as the new PN532CardReader.exe, and the updater starts it.
using System;

namespace PN532CardReader
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("PN532CardReader started");
        }
    }
}
