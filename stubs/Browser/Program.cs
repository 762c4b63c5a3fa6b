// Stand-in for the web browser iexplore.exe, which the viewer starts with the maker's home page
// (a click on the logo). It opens nothing: it writes the address it was given to its output and,
// where the environment variable IEXPLORE_PROTOKOLL names a file, appends it there.
using System;
using System.IO;

namespace Browser
{
    static class Program
    {
        static void Main(string[] args)
        {
            string adresse = string.Join(" ", args);
            Console.WriteLine(adresse);
            string protokoll = Environment.GetEnvironmentVariable("IEXPLORE_PROTOKOLL");
            if (!string.IsNullOrEmpty(protokoll)) File.AppendAllText(protokoll, adresse + Environment.NewLine);
        }
    }
}
