/*
 * Holds one room's state: its doors and items, plus a task text that Game lists until
 * LocationTaskIsFinished is set.
 */
using System.Collections.Generic;

namespace Inlämningsuppgift3ConsoleV2
{
    public class Location
    {
        internal int LocationID { get; set; }
        public string LocationName { get; set; }
        public string LocationTask { get; set; }
        internal string LocationDescription { get; set; }
        public bool LocationTaskIsFinished = false;

        public List<Door> DoorsInRoom;
        public List<Item> ItemsInRoom;

        public Location()
        {

        }
    }
}
