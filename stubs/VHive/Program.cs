// Stand-in for the outside program VHive: it runs until it is ended.
System.Threading.Thread.Sleep(-1);
