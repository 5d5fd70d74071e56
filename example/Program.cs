// Plays the game from typed commands, one a line; see README.md.
using System;

Host.Start();
Console.WriteLine(Host.Screen());
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    if (line.Trim().Length > 0)
    {
        Console.WriteLine(Host.Run(line) ? Host.Screen() : "unknown command: " + line.Trim());
    }
}
