// Plays the game from typed commands, one a line; see README.md.
using System;

Host.Start();
Console.WriteLine(Host.Screen());
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    if (line.Trim().Length > 0)
    {
        if (!Host.Run(line))
        {
            Console.WriteLine("unknown command: " + line.Trim());
            continue;
        }
        if (Host.Meanwhile.Count > 0)
        {
            Console.WriteLine("meanwhile:\n" + string.Join("\n", Host.Meanwhile));
        }
        Console.WriteLine(Host.Screen());
    }
}
