/*
 * Builds the fixed house map. The constructor appends six rooms whose LocationIDs run 1 to 6 in
 * list order, and Game finds the current room by indexing OverviewMap with RoomTracker minus one.
 * Door GoTo values use these room numbers, and the key's CanBeUsedOn uses a DoorID. The lowercase
 * location names are the strings Game compares to decide where USE commands and the win check
 * apply.
 */
using System;
using System.Collections.Generic;

namespace Inlämningsuppgift3ConsoleV2
{
    public class LocationOverwiew
    {
        /// <summary>
        /// 1-based number of the current room; it starts at 1, the welcome screen, and only a
        /// successful GO changes it.
        /// </summary>
        public int RoomTracker = 1;
        /// <summary>
        /// Index i holds the room numbered i + 1.
        /// </summary>
        public List<Location> OverviewMap = new List<Location>();

        public LocationOverwiew()
        {
            // Call order fixes list positions, so reordering these calls changes which room each
            // RoomTracker value reaches.
            AddStartLocation();
            AddKitchen();
            AddLivingroom();
            AddBathroom();
            AddKidsRoom();
            AddBedRoom();
        }

        public void AddStartLocation() //The game intro / tutorial screen. 
        {
            Location welcomeScreen = new Location();
            welcomeScreen.LocationName = "Welcome to Quest of Parenthood - Part One";
            welcomeScreen.LocationID = 1;
            welcomeScreen.LocationDescription = Environment.NewLine +
                "Welcome to Quest of Parenthood - Part One" + Environment.NewLine + Environment.NewLine +
                "To win this game you need to complete a set of chores." + Environment.NewLine +
                "If you feel like you need som help, there are some keywords" + Environment.NewLine +
                "to keep in mind. If you would like to see them just type 'HELP' and" + Environment.NewLine +
                "I will give them to you. " + Environment.NewLine + "Type 'GO SOUTH' to start the game.";
            // No door has GoTo 1, so GO never returns here; the text is only shown on the first
            // screen.
            welcomeScreen.LocationTask = " ";
            
            // Its name starts with a space, and typed words never contain one, so no command can
            // name this item.
            welcomeScreen.ItemsInRoom = new List<Item>()
            {
                 new Item(1001, "nothing", " at all.")
            };

            // GO SOUTH leads to room 2, the kitchen.
            welcomeScreen.DoorsInRoom = new List<Door>()
            {
               new Door(201, false, "SOUTH", 2)
            };

            OverviewMap.Add(welcomeScreen);
        }

        public void AddKitchen()
        {
            Location kitchen = new Location();
            kitchen.LocationName = "kitchen";
            kitchen.LocationID = 2;
            kitchen.LocationDescription = "You are standing in your kitchen. The countertop is lumbered.";
            // Finished by a USE command naming the dishwasher and the dishes, given in the
            // kitchen.
            kitchen.LocationTask = "Kitchen task: Clean kitchen countertop.";
            kitchen.ItemsInRoom = new List<Item>()
            {
                new Item(12, "dirty", "DISHES",
                "There seems to be some dried spaghetti on one of the dishes. And a lot of empty coffee cups..."),
                new Item(13, "empty", "DISHWASHER", "Bosh, silent and effective.")
            };

            kitchen.DoorsInRoom = new List<Door>()
            {
               new Door(20, false, "SOUTH", 3)
            };

            OverviewMap.Add(kitchen);
        }

        public void AddLivingroom()
        {
            Location livingroom = new Location();
            livingroom.LocationName = "livingroom";
            livingroom.LocationID = 3;
            livingroom.LocationDescription = "You enter the livingroom. ";
            livingroom.LocationTask = "Livingroom task: Clean livingroom floor.";
            livingroom.ItemsInRoom = new List<Item>()
            {
                new Item(14, "loads of", "TOYS",
                "Lego. Loads of Lego. And a Barbie with one leg missing. And a billion little plastic figures. And a... Is that a.. cat? Or monkey?")
                {CanBePickedUp = true},
                new Item(15, "an empty", "BASKET"){CanBePickedUp = true},
                new Item(16, "a really good bed time story", "BOOK"){CanBePickedUp = true},
                new Item(17, "a shiny", "KEY", "Is used to open the bedroom door")
                {CanBePickedUp = true, CanBeUsedOn = 24},

            };

            // NORTH leads to 2, the kitchen; EAST to 4, the bathroom; WEST to 5, the kids room;
            // door 24 SOUTH to room 6 starts locked.
            livingroom.DoorsInRoom = new List<Door>()
            {
               new Door(21, false, "NORTH", 2), new Door(22, false, "EAST", 4),
                new Door(23, false, "WEST", 5), new Door(24, true, "SOUTH", 6)
            };

            OverviewMap.Add(livingroom);
        }

        public void AddBathroom()
        {
            Location bathroom = new Location();
            bathroom.LocationName = "bathroom";
            bathroom.LocationID = 4;
            bathroom.LocationDescription = "Now you're in the bathroom.";
            bathroom.LocationTask = "Bathroom task: Brush kids teeth.";
            // Finishing the bathroom task removes only TOOTHBRUSHES; this KIDS item is a separate
            // object from the one in the kids room.
            bathroom.ItemsInRoom = new List<Item>()
            {
                new Item(17, "tiny", "TOOTHBRUSHES",
                "One with a tiny picture och Bamse on it and the other one is pink."),
                new Item(18, "kind of cute", "KIDS")
            };

            bathroom.DoorsInRoom = new List<Door>()
            {
               new Door(25, false, "WEST", 3),
            };

            OverviewMap.Add(bathroom);
        }

        public void AddKidsRoom()
        {
            Location kidsRoom = new Location();
            // Game compares this exact spelling in the USE check and in AllTasksFinised.
            kidsRoom.LocationName = "kidsRoom";
            kidsRoom.LocationID = 5;
            kidsRoom.LocationDescription = "You're in the kids room.";
            kidsRoom.LocationTask = "Kids room task: Read bedtime story.";
            kidsRoom.ItemsInRoom = new List<Item>()
            {
                new Item(19, "cosy", "BEDS"),
                new Item(18, "kind of cute", "KIDS")
            };

            kidsRoom.DoorsInRoom = new List<Door>()
            {
               new Door(26, false, "EAST", 3),
            };

            OverviewMap.Add(kidsRoom);
        }

        public void AddBedRoom()
        {
            Location bedRoom = new Location();
            // Game never compares this name; it recognises the bedroom by room number 6.
            bedRoom.LocationName = "bed room";
            bedRoom.LocationID = 6;
            bedRoom.LocationDescription = "You're standing in your bedroom.";
            bedRoom.ItemsInRoom = new List<Item>()
            {
                 new Item(1011, "nothing", " at all.")
            };

            // The only exit leads back to the living room, so a player who arrives before
            // finishing the tasks can leave again.
            bedRoom.DoorsInRoom = new List<Door>()
            {
               new Door(27, false, "NORTH", 3)
            };

            OverviewMap.Add(bedRoom);
        }
    }
}
