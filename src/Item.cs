/*
 * Describes a thing lying in a room or carried by the player. Game finds items by comparing
 * ItemName with uppercase typed words, prints ItemDescription before the lowercased name, and
 * shows ItemDetails on INSPECT.
 */
namespace Inlämningsuppgift3ConsoleV2
{
    public class Item
    {
        public int ItemID { get; set; }
        public int CanBeUsedOn { get; set; } //This is for finding matches between keys, doors and actions.
        public string ItemName { get; set; }
        public string ItemDetails { get; set; }
        public string ItemDescription { get; set; }

        public bool CanBePickedUp = false;

        public Item()
        {

        }

        public Item(int ID, string description, string name, string details = null)
        {
            ItemID = ID;
            ItemDescription = description;
            ItemName = name;
            ItemDetails = details;
        }
       
    }
}
