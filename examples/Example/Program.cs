using System;
using Manager;

namespace Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            ApplicationData data = new ApplicationData(args.Length > 0 ? args[0] : "data");
            Console.WriteLine(data.BaseDirectory);
        }
    }
}
