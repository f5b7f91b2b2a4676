// The phone's part on this machine: launches the activity marked MainLauncher = true, prints each
// new top screen, and reads one command a line until the input ends or the last screen closes.
using System;
using System.Globalization;
using System.Reflection;
using Android.App;

Phone.TopChanged += () => Console.Write(Phone.Screen());
Phone.Start(Assembly.Load("SpeedDrums"));

string line;
while (Phone.Top != null && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        switch (words.Length == 0 ? "" : words[0])
        {
            case "":
                break;
            case "click":
                Phone.Click(words[1]);
                break;
            case "touch":
                Phone.Touch(words[1], float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture));
                break;
            case "up":
                Phone.Up();
                break;
            case "back":
                Phone.Back();
                break;
            case "screen":
                Console.Write(Phone.Screen());
                break;
            default:
                Console.WriteLine("commands: click ID, touch ID X Y, up, back, screen");
                break;
        }
    }
    catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
    {
        Console.WriteLine(e.Message);
    }
}
