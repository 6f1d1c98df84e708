// Stand-in for the phone and its user: the start command. It starts the app and reads the user's
// commands from standard input (help lists them).
using System;

namespace Device
{
    public static class Program
    {
        public static void Main()
        {
            var phone = new Phone();
            Console.Write(phone.Run("show"));
            Console.WriteLine("(help lists the commands)");
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                Console.Write(phone.Run(line));
        }
    }
}
