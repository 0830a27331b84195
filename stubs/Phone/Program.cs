// Stands in for the phone that starts the app: it launches it, then reads one command a line
// from standard input and prints the screen after launching and after each command.
using System;
using StandIn;

var device = new Device(typeof(BELDALIX.Splash).Assembly);
Console.WriteLine(device.Launch());
string command;
while ((command = Console.ReadLine()) != null)
{
    Console.WriteLine(device.Run(command));
}
