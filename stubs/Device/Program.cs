// Stand-in for the phone and its user: the start command. It starts the app and reads the user's
// commands from standard input (help lists them). The app's stored properties (remembered
// credentials, display settings) are kept between runs in the user's local data folder.
using System;
using System.IO;

namespace Device
{
    public static class Program
    {
        public static void Main()
        {
            Xamarin.Forms.Forms.PropertiesFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "TestInfragistics.Device", "properties.xml");
            var phone = new Phone();
            Console.Write(phone.Run("show"));
            Console.WriteLine("(help lists the commands)");
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                Console.Write(phone.Run(line));
            phone.Quit();
        }
    }
}
