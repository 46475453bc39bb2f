// The example host: registers the scenes, loads Menu and plays typed commands until the input ends or
// the game quits.
using System;
using System.Globalization;
using UnityEngine;

// Parsing then reads a dot as the decimal separator, whatever the machine's culture.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
bool quit = false;
// Raised when the game calls Application.Quit; the loop stops before reading another line.
Application.quitting += () => quit = true;
Host.Load("Menu");
string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // A word that isn't a number throws FormatException, which the catch answers with the usage
    // line; frame counts are cut to whole numbers.
    float Number(int i) => float.Parse(words[i]);
    try
    {
        switch (words.Length > 0 ? words[0] : "")
        {
            case "frames" when words.Length == 2: Host.Frames((int)Number(1)); break;
            case "click" when words.Length == 3: Host.Hold(Number(1), Number(2), 1); break;
            case "hold" when words.Length == 4: Host.Hold(Number(1), Number(2), (int)Number(3)); break;
            // Taken from the raw line rather than the words, so a name with spaces such as "Volver
            // a jugar" survives; Substring(6) drops "press" and the space after it.
            case "press" when words.Length > 1: Host.Press(line.Trim().Substring(6).Trim()); break;
            case "show" when words.Length == 1: Console.WriteLine(Host.Show()); break;
            default: throw new FormatException();
        }
    }
    catch (FormatException)
    {
        Console.WriteLine("Commands: frames N | click X Y | hold X Y N | press NAME | show");
    }
}
