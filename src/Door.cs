/*
 * Describes one exit of a room: Game matches Orientation against the typed direction, refuses
 * passage while Locked is true, and otherwise moves to the room numbered GoTo.
 */
namespace Inlämningsuppgift3ConsoleV2
{
    public class Door
    {
        public int DoorID { get; set; }
        public bool Locked { get; set; }
        public string Orientation { get; set; }
        public int GoTo { get; set; } //The room the door leads to. 
        public Door()
        {

        }

        public Door(int doorID, bool locked, string orientation, int goTo)
        {
            DoorID = doorID;
            Locked = locked;
            Orientation = orientation;
            GoTo = goTo;
        }
    }
}
