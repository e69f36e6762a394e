using System;

namespace GamePlayer
{
    /// <summary>The start: builds scene "UI" and plays the commands read from standard input.</summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            Player player = new Player(Console.Out);
            player.Start();
            string line;
            while (!player.HasQuit && (line = Console.In.ReadLine()) != null)
            {
                if (!player.Run(line)) Console.Out.WriteLine("? " + line.Trim() + "  (commands: " + Player.Commands + ")");
            }
            return 0;
        }
    }
}
