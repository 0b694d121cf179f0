/*
 * Runs the text adventure. UserInput uppercases a typed line, splits it on spaces into
 * UserCommands and dispatches on the first word, returning the text to print. Shared state lives
 * in the fields: Map holds the rooms and RoomTracker, the 1-based number of the current room;
 * MyPlayer holds the inventory; and Tasks lists the task texts picked up on entering rooms. A
 * room's task is finished by a USE command that names the right words, in the right order, in the
 * right room. The game is won by walking into room 6 with the four room tasks done, which Final
 * reports to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Inlämningsuppgift3ConsoleV2
{
    public class Game
    {
        //A list with keywords that you should use to move around the game.
        public List<string> Keywords = new List<string>()
            { "GO", "WEST", "NORTH", "EAST", "SOUTH", "LOOK", "INSPECT", "GET", "DROP", "USE", "INVENTORY", "TASKS", "INSTRUCTIONS" };

        /// <summary>
        /// Built once per game, and its constructor adds the six rooms, so every change to doors,
        /// items or task flags persists across commands.
        /// </summary>
        private LocationOverwiew Map = new LocationOverwiew();
        private Player MyPlayer = new Player();
        /// <summary>
        /// Words of the latest command, uppercased; GetPath and the USE checks read it, so
        /// UserInput must set it first.
        /// </summary>
        private List<string> UserCommands = new List<string>();
        /// <summary>
        /// Task texts in the order their rooms were first entered; TASKS prints them, GetTasks adds
        /// them and finishing a task removes them.
        /// </summary>
        private List<string> Tasks = new List<string>();
        /// <summary>
        /// Overwritten on every GetCurrentLocation call; rooms are always read through that method
        /// rather than from this field.
        /// </summary>
        private Location CurrentLocation = new Location();

        //Takes the users inputs and answers accordingly.
        public string UserInput(string input)
        {
            // Split uses single spaces, so a double space yields an empty word that shifts the
            // word positions USE compares; an empty line gives one empty word, which falls to
            // default.
            UserCommands = input.ToUpper().Split(' ').ToList();
            string response = "Unknown command. Type \"help\" if you want some keywords to use.";

            // Each branch that reads UserCommands[1] or a later word sits in a try block, so a
            // missing word throws ArgumentOutOfRangeException and ends in "Something went
            // wrong...".
            switch (UserCommands[0])
            {
                case "HELP": //Checks your keywords and gives some tips.
                    try
                    {
                        string tips = "";
                        foreach (string option in Keywords)
                        {
                            tips = tips + option + ", ";
                        }
                        // Cuts the separator left after the last keyword, e.g. "...TASKS,
                        // INSTRUCTIONS, " becomes "...TASKS, INSTRUCTIONS".
                        if (tips.EndsWith(", "))
                        {
                            tips = tips.Substring(0, tips.Length - 2);
                        }
                        response = tips;
                    }
                    catch (Exception)
                    {

                        response = "Something went wrong...";
                    }
                    break;

                case "INSTRUCTIONS": //This seems to be a common word from other games.
                    response = (Environment.NewLine +
                        "This is a 'text adventure' game. You will be given tasks which you have to complete to" + Environment.NewLine +
                        "win the game. You move around the house using command 'GO' followed by any direction, " + Environment.NewLine +
                        "'NORTH', 'EAST', 'SOUTH' or 'WEST'." + Environment.NewLine +
                        "In the rooms you may found items. Some of them you can pick up, using command 'GET' and " + Environment.NewLine +
                        "save for later, or drop using command 'DROP'. Some items can be used in the current" + Environment.NewLine +
                        "location to complete a task. " + Environment.NewLine +
                        "To see what things you have picked up type 'INVENTORY', to see your tasks type 'TASKS'." + Environment.NewLine +
                        "If you need tips on some keywords during the game, just type 'HELP'. " + Environment.NewLine);
                    break;

                case "INVENTORY":
                    try
                    {
                        string inventory = "";
                        foreach (Item item in MyPlayer.Inventory)
                        {
                            // One line per item, description first and then the lowercased name,
                            // e.g. "a shiny key".
                            inventory = inventory + item.ItemDescription + " " + item.ItemName.ToLower() + Environment.NewLine;
                        }
                        if (inventory == "")
                        {
                            inventory = "Your inventory is empty.";
                        }
                        response = inventory;

                    }
                    catch (Exception)
                    {
                        response = "Something went wrong...";
                    }
                    break;

                case "TASKS":
                    try
                    {
                        string fullTasks = "";
                        foreach (var task in Tasks)
                        {
                            // One task text per line, in the order the tasks were added.
                            fullTasks = fullTasks + task + Environment.NewLine;
                        }
                        if (fullTasks == "")
                        {
                            fullTasks = "You have no tasks.";
                        }
                        response = fullTasks;
                    }
                    catch (Exception)
                    {
                        response = "Something went wrong...";
                    }
                    break;

                case "LOOK": //Gives a description of what the location looks like plus information about whats in the room plus where you can go from here. 
                    response = LookAtLocation();
                    break;

                case "INSPECT":
                    try
                    {
                        // The lookup returns a fresh blank Item when nothing matches; that object
                        // is in no list, so Contains fails and the search moves on to the room.
                        // The typed word must equal ItemName exactly, so DISHES works but DISH
                        // does not.
                        if (MyPlayer.Inventory.Contains(GetInventoryItemByName(UserCommands[1]))) //if the item is in your inventory
                        {
                            if (GetInventoryItemByName(UserCommands[1]).ItemDetails != null)
                            {
                                response = (GetInventoryItemByName(UserCommands[1]).ItemDetails);
                            }

                            else
                            {
                                response = "I can't find any details about this item.";
                            }
                        }

                        else if (GetCurrentLocation().ItemsInRoom.Contains(GetLocationItemByName(UserCommands[1]))) //if the item is something else thats in the room
                        {
                            if (GetLocationItemByName(UserCommands[1]).ItemDetails != null)
                            {
                                response = GetLocationItemByName(UserCommands[1]).ItemDetails;
                            }

                            else
                            {
                                response = "I can't find any details about this item.";
                            }
                        }

                        else
                        {
                            response = "I can not seem to find the item you ask about.";
                        }
                    }
                    catch (Exception)
                    {

                        response = "Something went wrong...";
                    }
                    break;

                case "GO": //Go one step at a time. 
                    try
                    {
                        // GetPath returns a fresh Door with null Orientation when no door faces
                        // the typed direction, which is how the checks below tell "no door" apart
                        // from "locked door".
                        Door doorWay = GetPath();
                        if (!doorWay.Locked && doorWay.Orientation != null)
                        {
                            // Moving only changes the room number. GoTo uses the same 1-based
                            // numbering, e.g. the living room's EAST door sets 4, the bathroom.
                            Map.RoomTracker = doorWay.GoTo;
                            // Built after the move, so the room name and the LookAtLocation text
                            // describe the new room.
                            response = ("You go " + UserCommands[1] + " and enter the " + GetCurrentLocation().LocationName + "." + Environment.NewLine + Environment.NewLine + LookAtLocation());
                            // Lists the new room's task if it is unfinished and not already
                            // listed, so re-entering a room adds no duplicate.
                            GetTasks(GetCurrentLocation());

                            // Room 6 is the bedroom, reached only through the living room's locked
                            // SOUTH door. Entering it replaces the room text with the win message
                            // or a reminder, and the player stays there either way.
                            if (Map.RoomTracker==6)
                            {
                                if (AllTasksFinised())
                                {
                                    response = Environment.NewLine + 
                                            "You have now finished all of your tasks, the kids are sleeping and the night is young!" + Environment.NewLine +
                                            "Enjoy your Me Time!" + Environment.NewLine + Environment.NewLine + "YOU WON THE GAME!!";
                                }
                                else
                                {
                                    response = "To win the game, you need to complete all chores.";
                                }
                            }
                        }

                        else if (doorWay.Locked && doorWay.Orientation != null)
                        {
                            response = "There's a locked door in your way.";
                        }

                        else
                        {
                            response = "You can't go in that direction.";
                        }
                    }
                    catch (Exception)
                    {

                        response = "Something went wrong...";
                    }
                    break;

                case "GET":
                    try
                    {
                        // Only KEY and BOOK can be taken; every other word gets the refusal below.
                        if (UserCommands[1] == "KEY")
                        {
                            if (GetCurrentLocation().ItemsInRoom.Contains(GetLocationItemByName("KEY")))
                            {
                                // Adding to the inventory must come before the removal below,
                                // because that removal looks the item up in the room and would
                                // otherwise get a blank item. The message reads the same object
                                // back from the inventory.
                                MyPlayer.Inventory.Add(GetLocationItemByName("KEY"));
                                response = ("You picked up " + GetInventoryItemByName("KEY").ItemDescription + " " +
                                    GetInventoryItemByName("KEY").ItemName.ToLower() + ".");

                                GetCurrentLocation().ItemsInRoom.Remove(GetLocationItemByName("KEY"));
                            }

                            else
                            {
                                response = "There are no keys in this room.";
                            }
                        }

                        else if (UserCommands[1] == "BOOK")
                        {
                            if (GetCurrentLocation().ItemsInRoom.Contains(GetLocationItemByName("BOOK")))
                            {
                                // Same add, report, remove order as the KEY branch.
                                MyPlayer.Inventory.Add(GetLocationItemByName("BOOK"));
                                response = ("You picked up " + GetInventoryItemByName("BOOK").ItemDescription + " " +
                                    GetInventoryItemByName("BOOK").ItemName.ToLower() + ".");

                                GetCurrentLocation().ItemsInRoom.Remove(GetLocationItemByName("BOOK"));
                            }

                            else
                            {
                                response = "There are no books in this room.";
                            }
                        }

                        else
                        {
                            response = "Because of reasons, you can not pick up that thing.";
                        }

                    }
                    catch (Exception)
                    {

                        response = "Something went wrong...";
                    }

                    break;

                case "DROP":
                    try
                    {
                        // Blank fallback items are never in the inventory, so this is false for
                        // any name not carried.
                        if (MyPlayer.Inventory.Contains(GetInventoryItemByName(UserCommands[1])))
                        {
                            // Adds to the room before removing from the inventory, then reads the
                            // message from the room. The room lookup returns the last match, which
                            // is the item just appended.
                            GetCurrentLocation().ItemsInRoom.Add(GetInventoryItemByName(UserCommands[1]));
                            MyPlayer.Inventory.Remove(GetInventoryItemByName(UserCommands[1]));
                            response = ("You droped " + GetLocationItemByName(UserCommands[1]).ItemDescription + " " +
                                GetLocationItemByName(UserCommands[1]).ItemName.ToLower() + ".");
                        }

                        else
                        {
                            response = ("You don't have a " + UserCommands[1] + " in your inventory.");
                        }
                    }
                    catch (Exception)
                    {

                        response = "Something went wrong...";
                    }
                    break;

                case "USE":
                    try
                    {
                        // Needs KEY and DOOR anywhere in the command and the living room, the room
                        // that holds the locked door.
                        if (UserCommands.Contains("KEY") && UserCommands.Contains("DOOR") && 
                            (GetCurrentLocation().LocationName == "livingroom"))
                        {
                            // Reads the carried key's CanBeUsedOn, which is 24 for the living room
                            // key. With no KEY in the inventory, FirstOrDefault yields null, the
                            // property read throws, and the catch message is returned.
                            int keyID =
                                MyPlayer.Inventory.FirstOrDefault(x => x.ItemName == "KEY").CanBeUsedOn;

                            // The direction is the sixth word, e.g. "USE KEY ON DOOR TO SOUTH"
                            // gives SOUTH and door 24. Shorter commands throw, and a direction
                            // with no door yields null; both end in the catch message.
                            int doorID =
                                GetCurrentLocation().DoorsInRoom.FirstOrDefault(x => x.Orientation == UserCommands[5]).DoorID;

                            // Unlocking works by matching numbers: the living room KEY carries 24,
                            // equal to the SOUTH door's DoorID 24.
                            if (keyID == doorID)
                            {
                                // Changes the Door object stored in the room, so the next GO SOUTH
                                // passes.
                                GetCurrentLocation().DoorsInRoom.First(x => x.DoorID == doorID).Locked = false;
                                response = ("You unlocked the " + UserCommands[5].ToLower() + " door.");
                            }

                            else
                            {
                                response = "That is not the proper key for this door.";
                            }
                        }

                        else if ((UserCommands.Contains("DISH") || UserCommands.Contains("DISHES")) && UserCommands.Contains("DISHWASHER"))
                        {
                            if (GetCurrentLocation().LocationName == "kitchen")
                            {
                                // IndexOf gives -1 for an absent word, so this passes when
                                // DISHWASHER comes before whichever of DISH or DISHES was typed.
                                // "USE DISHWASHER ON DISHES" has 1 < 3 and succeeds, while "USE
                                // DISHES ON DISHWASHER" has 3 < -1 and 3 < 1, both false.
                                if ((UserCommands.IndexOf("DISHWASHER") < UserCommands.IndexOf("DISH")) ||
                                    (UserCommands.IndexOf("DISHWASHER") < UserCommands.IndexOf("DISHES")))
                                {
                                    // Removes both kitchen items by name; DISHES is removed even
                                    // if the player typed DISH.
                                    response = CompleteTask("You cleaned the kitchen countertop." +
                                                            "Kitchen task is finished.", "DISHES", "DISHWASHER");
                                }

                                else
                                {
                                    response = "You can't use dirty dishes on dishwasher.";
                                }

                            }

                            else
                            {
                                response = "You need to be in the kithen to clean the dishes.";
                            }

                        }

                        else if (UserCommands.Contains("BASKET") && UserCommands.Contains("TOYS"))
                        {
                            if (GetCurrentLocation().LocationName == "livingroom")
                            {
                                // "USE BASKET ON TOYS" gives 1 < 3 and finishes the task; naming
                                // TOYS first is refused.
                                if (UserCommands.IndexOf("BASKET") < UserCommands.IndexOf("TOYS"))
                                {
                                    response = (CompleteTask("You cleaned the livingroom floor." +
                                        " Livingroom task is finised.", "TOYS", "BASKET"));
                                }

                                else
                                {
                                    response = "You're not supposed to build a tower, using toys on a basket" +
                                        " won't clean the room. Try again!";
                                }

                            }

                            else
                            {
                                response = "To clean the livingroom floor you obviously need to be in the" +
                                    " livingroom...";
                            }

                        }

                        else if ((UserCommands.Contains("TOOTHBRUSHES") || UserCommands.Contains("TOOTHBRUSH") ||
                            UserCommands.Contains("BRUSH")) && UserCommands.Contains("KIDS"))
                        {
                            if (GetCurrentLocation().LocationName == "bathroom")
                            {
                                // The word order is tested on the first brush word that was typed,
                                // in any of its three spellings, so KIDS typed first is refused.
                                if (UserCommands.FindIndex(x => x == "TOOTHBRUSHES" || x == "TOOTHBRUSH" ||
                                    x == "BRUSH") < UserCommands.IndexOf("KIDS"))
                                {
                                    // No second item is passed, so CompleteTask looks up a null
                                    // name, finds no match and its second Remove changes nothing.
                                    // Only TOOTHBRUSHES leaves the room, and KIDS stays.
                                    response = (CompleteTask
                                        ("Good job! You just saved the kids from rottening teeth issues!" +
                                        " Bathroom task is finised.", "TOOTHBRUSHES"));
                                }

                                else
                                {
                                    response = "Hmm... using kids on toothbrush? Try again.";
                                }

                            }

                            else
                            {
                                response = "In this house we brush our teeth in the bathroom.";
                            }

                        }

                        else if (UserCommands.Contains("BOOK") && UserCommands.Contains("KIDS"))
                        {
                            if (GetCurrentLocation().LocationName == "kidsRoom")
                            {
                                // The bathroom task must be done first; its flag is read from the
                                // bathroom Location regardless of the current room.
                                if (GetLocationByName("bathroom").LocationTaskIsFinished)
                                {
                                    if (UserCommands.IndexOf("BOOK") < UserCommands.IndexOf("KIDS"))
                                    {
                                        // The book must be carried, not just lying in a room, so
                                        // it has to be taken with GET BOOK in the living room
                                        // beforehand.
                                        if (MyPlayer.Inventory.Contains(GetInventoryItemByName("BOOK")))
                                        {
                                            response = "Sssch! The kids are sleeping... Kids room task is finised.";
                                            // Does the task bookkeeping directly rather than
                                            // through CompleteTask: nothing leaves the room, and
                                            // BOOK is swapped in the inventory for a new item.
                                            Tasks.Remove(GetCurrentLocation().LocationTask);
                                            GetCurrentLocation().LocationTaskIsFinished = true;
                                            // Has no details, so INVENTORY lists it as "a really
                                            // good finished book".
                                            Item bookRead = new Item(101, "a really good", "FINISHED BOOK");

                                            MyPlayer.Inventory.Add(bookRead);
                                            // Names must match exactly, so the new FINISHED BOOK
                                            // is not taken for BOOK, and only the original is
                                            // removed.
                                            MyPlayer.Inventory.Remove(GetInventoryItemByName("BOOK"));

                                        }

                                        else
                                        {
                                            response = "You need a book to read the kids a bedtime story...";
                                        }
                                    }

                                    else
                                    {
                                        response = "Kids have great minds, but now is not the time to rewrite" +
                                            " the book. Try again.";
                                    }

                                }

                                else
                                {
                                    response = "You need to brush the kids teeth before putting them to bed.";
                                }

                            }

                            else
                            {
                                response = "The bed time story is to be read in the kids room.";
                            }

                        }

                        else
                        {
                            response = ("You want to use what on what?");
                        }
                    }
                    catch (Exception)
                    {

                        response = "Something went wrong...";
                    }
                    break;
                    
                default:
                    response = "I don't understand... Type \"help\" if you want some keywords to use.";
                    break;
            }

            return response;
        }

        //Returns the Location you are now in.
        public Location GetCurrentLocation()
        {
            // RoomTracker is 1-based while the list is 0-based, so room 3 reads index 2, the
            // living room. This relies on LocationOverwiew adding rooms in ID order.
            CurrentLocation = Map.OverviewMap[Map.RoomTracker - 1];
            return CurrentLocation;
        }

        /// <summary>
        /// Returns the last room with that exact name. When none matches, it returns a new Location
        /// whose task flag is false and whose door and item lists are null.
        /// </summary>
        public Location GetLocationByName(string name) //Searches for a location by its name and returns the Location.
        {
            Location result = new Location();
            foreach (Location location in Map.OverviewMap)
            {
                if (location.LocationName == name)
                {
                    result = location;
                }
            }

            return result;
        }

        //Returns the Door you want to use.
        private Door GetPath()
        {
            // The fallback has Locked false and Orientation null, which the GO branch reads as "no
            // door here".
            Door passage = new Door();

            foreach (Door doorWay in GetCurrentLocation().DoorsInRoom)
            {
                // Compares the second typed word, already uppercased, with the uppercase
                // orientations set in LocationOverwiew.
                if (doorWay.Orientation == UserCommands[1])
                {
                    passage = doorWay;
                }
            }

            return passage;
        }

        //Returns an item from your inventory.
        public Item GetInventoryItemByName(string name)
        {
            // Returned when nothing matches; it is in no list, so passing it to Contains gives
            // false and passing it to Remove changes nothing. Later matches overwrite earlier
            // ones, so the last item with the name wins.
            Item response = new Item();

            foreach (Item item in MyPlayer.Inventory)
            {
                if (item.ItemName == name)
                {
                    response = item;
                }
            }

            return response;
        }

        //Returns an item from the room you are currently in.
        public Item GetLocationItemByName(string name)
        {
            // Same blank fallback and last-match rule as GetInventoryItemByName, applied to the
            // current room's items.
            Item response = new Item();

            foreach (Item item in GetCurrentLocation().ItemsInRoom)
            {
                if (item.ItemName == name)
                {
                    response = item;
                }
            }

            return response;
        }

        public void GetTasks(Location location) //Fills up the list of tasks
        {
            // A finished task is never re-added, since CompleteTask and the book branch set the
            // flag when they remove the text.
            if (!(Tasks.Contains(location.LocationTask)) && (location.LocationTaskIsFinished == false))
            {
                Tasks.Add(location.LocationTask);
            }

            else
            {
                return;
            }

        }

        /// <summary>
        /// Marks the current room's task done and removes up to two room items by name; a name with
        /// no match resolves to a blank item, so its Remove does nothing. Calling it again for the
        /// same room only returns the message.
        /// </summary>
        public string CompleteTask(string taskMessage, string item1, string item2 = null )
        {
            Tasks.Remove(GetCurrentLocation().LocationTask);
            GetCurrentLocation().LocationTaskIsFinished = true;
            GetCurrentLocation().ItemsInRoom.Remove(GetLocationItemByName(item1));
            GetCurrentLocation().ItemsInRoom.Remove(GetLocationItemByName(item2));

            return taskMessage;
        }

        /// <summary>
        /// Builds the room text: the description, then the task while it is unfinished, then the
        /// items as "description NAME" and the door directions, each list joined with ", ".
        /// </summary>
        public string LookAtLocation()
        {
            string response = "";
            response = GetCurrentLocation().LocationDescription + Environment.NewLine;
            if (GetCurrentLocation().LocationTaskIsFinished == false)
            {
                response = response + GetCurrentLocation().LocationTask + Environment.NewLine;
            }

            response += "In this room you can see ";
            // The start screen and the bedroom each hold one placeholder item whose text reads
            // "nothing" followed by " at all.".
            foreach (Item item in GetCurrentLocation().ItemsInRoom)
            {
                response = response + item.ItemDescription + " " + item.ItemName + ", ";

            }

            if (response.EndsWith(", "))
            {
                response = response.Substring(0, response.Length - 2);
            }

            response = response + Environment.NewLine + "From here you can go ";
            // Locked doors are listed like open ones.
            foreach (Door doorway in GetCurrentLocation().DoorsInRoom)
            {
                response = response + doorway.Orientation + ", ";
            }

            // Cuts the trailing separator, e.g. "...NORTH, EAST, WEST, SOUTH, " becomes "...NORTH,
            // EAST, WEST, SOUTH".
            if (response.EndsWith(", "))
            {
                response = response.Substring(0, response.Length - 2);
            }

            return response;
        }
        
        //Checks if all tasks assigned to each location have been completed
        public bool AllTasksFinised()
        {
            // Reads the flags by room name; a name that matches no room gives a blank Location
            // whose flag is false.
            if (GetLocationByName("kitchen").LocationTaskIsFinished &&
                GetLocationByName("livingroom").LocationTaskIsFinished &&
                GetLocationByName("bathroom").LocationTaskIsFinished &&
                GetLocationByName("kidsRoom").LocationTaskIsFinished)
            {
                return true;
            }

            else
            {
                return false;
            }

        }

        //Is the game won? If so we quit the game.
        public bool Final()
        {
            bool won = false;

            // RoomTracker above 5 means room 6, the bedroom. Together with the task check, this
            // matches the win message the GO branch has just returned, so the program prints it
            // and then stops.
            if (Map.RoomTracker > 5)
            {
                if (AllTasksFinised()) //If the game is won, the game closes automatically
                {
                    won = true;
                } 
            }
            return won;
        }
    }

}
