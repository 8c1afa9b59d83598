using System;
using System.Globalization;

// Builds scene 0, the menu, then reads commands from standard input, one a line, until its end.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Host.Start();
Host.Run(Console.In);
