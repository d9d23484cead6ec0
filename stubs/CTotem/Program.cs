// Stand-in for C-Totem 4.4.3.0, the separate tool the editor's OpenGameFolder starts.
using System;

namespace CTotem
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("C-Totem stand-in started.");
        }
    }
}
