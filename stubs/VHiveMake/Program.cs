// Stand-in for the outside program VHiveMake: it says its name and arguments, and ends.
System.Console.WriteLine("VHiveMake " + string.Join(" ", args));
