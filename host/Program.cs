using System;
using System.IO;

/// <summary>
/// The start: dotnet run --project host -- [SCENE] [SEED]. Loads the scene (Ayarlar when left out),
/// then takes lines from standard input until quit or the end of input.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string scene = args.Length > 0 ? args[0] : "Ayarlar";
        int seed = 0;
        if (args.Length > 1 && !int.TryParse(args[1], out seed))
        {
            Console.Error.WriteLine("usage: host [SCENE] [SEED]");
            return 2;
        }
        Session session = new Session(scene, seed, Console.Out);
        if (session.Scene == null)
        {
            return 1;
        }
        string line;
        while ((line = Console.ReadLine()) != null && session.Execute(line))
        {
        }
        return 0;
    }
}
