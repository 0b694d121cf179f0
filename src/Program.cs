/*
 * Runs the console loop: prints the starting room, then repeatedly reads a line, prints Game's
 * reply and asks Final whether the game is won, stopping after the winning reply is printed.
 */
using System;

namespace Inlämningsuppgift3ConsoleV2
{
    class Program
    {
        private static bool ExitProgram = false;
        private static Game game = new Game();

        static void Main(string[] args)
        {
            RunQuestOfParenthood();
        }

        private static void RunQuestOfParenthood()
        {
            Console.WriteLine(game.LookAtLocation());

            while (!ExitProgram)
            {
                GameRunner();
            }

            Console.WriteLine("\n\tPress any key to exit.");
            Console.ReadKey();
        }

        private static void GameRunner()
        {
            Console.WriteLine(game.UserInput(Console.ReadLine()));
            ExitProgram = game.Final();
        }
    }
}
