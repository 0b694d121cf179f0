/*
 * Holds what the player carries: Game adds and removes Item objects in Inventory, which starts
 * empty.
 */
using System.Collections.Generic;

namespace Inlämningsuppgift3ConsoleV2
{
    public class Player
    {
        public string Name { get; set; }
        public Location CurrentLocation { get; set; }
        public List<Item> Inventory { get; set; }

        public Player()
        {
            Name = "Mom";
            Inventory = new List<Item>();
            CurrentLocation = new Location();
        }
    }
}
