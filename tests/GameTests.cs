/*
 * xUnit tests drive Game only through UserInput, LookAtLocation and Final, and compare exact reply
 * strings, spacing and spelling included. Each test builds a new Game, so no state carries between
 * tests, but within a test the commands run in order and later replies depend on earlier moves.
 * The Type helper replays a script of commands and keeps only the final reply. The scripts trace a
 * map: start room, kitchen to the south, living room further south, kids room west and bathroom
 * east of it, and a locked bedroom door to its south.
 */
using System;
using Xunit;

namespace Inlämningsuppgift3ConsoleV2
{
    public class GameTests
    {
        /// <summary>
        /// Expected multi-line replies join their lines with this, so they match only the line
        /// breaks of the running platform.
        /// </summary>
        private static readonly string NL = Environment.NewLine;

        // Types each line as Program does and returns the reply to the last one.
        private static string Type(Game game, params string[] lines)
        {
            // With no lines the result stays empty; earlier replies are overwritten, so a script
            // checks only its last step.
            string reply = "";
            foreach (string line in lines)
            {
                reply = game.UserInput(line);
            }
            return reply;
        }

        [Fact]
        public void StartShowsTheWelcomeScreen()
        {
            string welcome = new Game().LookAtLocation();

            Assert.StartsWith(NL + "Welcome to Quest of Parenthood - Part One", welcome);
            // The double space before "at all" and the lone-space line are part of the expected
            // text, and the start room offers only SOUTH.
            Assert.EndsWith("Type 'GO SOUTH' to start the game." + NL + " " + NL +
                "In this room you can see nothing  at all." + NL + "From here you can go SOUTH", welcome);
        }

        [Fact]
        public void HelpInstructionsAndUnknownWords()
        {
            Game game = new Game();

            // Lowercase "help" is accepted here, while the other commands are typed in capitals.
            Assert.Equal("GO, WEST, NORTH, EAST, SOUTH, LOOK, INSPECT, GET, DROP, USE, INVENTORY, TASKS, INSTRUCTIONS",
                game.UserInput("help"));
            Assert.Contains("This is a 'text adventure' game.", game.UserInput("INSTRUCTIONS"));
            Assert.Equal("I don't understand... Type \"help\" if you want some keywords to use.", game.UserInput("DANCE"));
        }

        [Fact]
        public void LookDescribesTheRoomAndLeavesOutAFinishedChore()
        {
            Game game = new Game();

            Assert.Equal("You are standing in your kitchen. The countertop is lumbered." + NL +
                "Kitchen task: Clean kitchen countertop." + NL +
                "In this room you can see dirty DISHES, empty DISHWASHER" + NL +
                "From here you can go SOUTH", Type(game, "GO SOUTH", "LOOK"));
            // Finishing the chore removes the task line and both items, which leaves "see "
            // followed directly by the newline.
            Assert.Equal("You are standing in your kitchen. The countertop is lumbered." + NL +
                "In this room you can see " + NL + "From here you can go SOUTH",
                Type(game, "USE DISHWASHER ON DISHES", "LOOK"));
        }

        [Fact]
        public void GoMovesThroughOpenDoorsOnly()
        {
            Game game = new Game();

            // A move reply is the movement line, a blank line, and then the same text LOOK gives
            // for the new room.
            Assert.Equal("You go SOUTH and enter the kitchen." + NL + NL + "You are standing in your kitchen. " +
                "The countertop is lumbered." + NL + "Kitchen task: Clean kitchen countertop." + NL +
                "In this room you can see dirty DISHES, empty DISHWASHER" + NL + "From here you can go SOUTH",
                game.UserInput("GO SOUTH"));
            Assert.Equal("You can't go in that direction.", game.UserInput("GO WEST"));
            Assert.StartsWith("You go SOUTH and enter the livingroom.", game.UserInput("GO SOUTH"));
            // The living room's south door stays locked until USE KEY ON THE DOOR SOUTH has run.
            Assert.Equal("There's a locked door in your way.", game.UserInput("GO SOUTH"));
        }

        [Fact]
        public void TasksListsTheChoresOfVisitedRoomsOnce()
        {
            Game game = new Game();

            Assert.Equal("You have no tasks.", game.UserInput("TASKS"));
            // GO NORTH revisits the kitchen without listing its task twice; each task line ends
            // with NL, unlike the no-tasks message.
            Assert.Equal("Kitchen task: Clean kitchen countertop." + NL + "Livingroom task: Clean livingroom floor." + NL,
                Type(game, "GO SOUTH", "GO SOUTH", "GO NORTH", "TASKS"));
            // A finished chore drops out of the list, while the unfinished one remains.
            Assert.Equal("Livingroom task: Clean livingroom floor." + NL, Type(game, "USE DISHWASHER ON DISHES", "TASKS"));
        }

        [Fact]
        public void InventoryListsWhatWasPickedUp()
        {
            Game game = new Game();

            Assert.Equal("Your inventory is empty.", game.UserInput("INVENTORY"));
            Assert.Equal("a shiny key" + NL, Type(game, "GO SOUTH", "GO SOUTH", "GET KEY", "INVENTORY"));
        }

        [Fact]
        public void InspectFindsItemsCarriedOrInTheRoom()
        {
            Game game = new Game();
            Type(game, "GO SOUTH", "GO SOUTH", "GET KEY");

            // The key is found in the inventory and the toys in the room; BASKET exists but has no
            // details, and the kitchen's dishes can't be found from the living room.
            Assert.Equal("Is used to open the bedroom door", game.UserInput("INSPECT KEY"));
            Assert.StartsWith("Lego. Loads of Lego.", game.UserInput("INSPECT TOYS"));
            Assert.Equal("I can't find any details about this item.", game.UserInput("INSPECT BASKET"));
            Assert.Equal("I can not seem to find the item you ask about.", game.UserInput("INSPECT DISHES"));
        }

        [Fact]
        public void GetTakesOnlyTheKeyAndTheBook()
        {
            Game game = new Game();
            Type(game, "GO SOUTH", "GO SOUTH");

            Assert.Equal("You picked up a shiny key.", game.UserInput("GET KEY"));
            // The key left the room with the first GET, so a second attempt is refused.
            Assert.Equal("There are no keys in this room.", game.UserInput("GET KEY"));
            Assert.Equal("You picked up a really good bed time story book.", game.UserInput("GET BOOK"));
            Assert.Equal("Because of reasons, you can not pick up that thing.", game.UserInput("GET TOYS"));
            // The picked-up book no longer appears in the room description.
            Assert.DoesNotContain("BOOK", game.UserInput("LOOK"));
        }

        [Fact]
        public void DropPutsACarriedItemInTheRoom()
        {
            Game game = new Game();

            // The key is dropped in the kitchen; the reply text is matched exactly as written.
            Assert.Equal("You droped a shiny key.", Type(game, "GO SOUTH", "GO SOUTH", "GET KEY", "GO NORTH", "DROP KEY"));
            Assert.Contains("a shiny KEY", game.UserInput("LOOK"));
            // The refusal echoes the typed noun in capitals.
            Assert.Equal("You don't have a KEY in your inventory.", game.UserInput("DROP KEY"));
        }

        [Fact]
        public void TheKeyUnlocksOnlyTheSouthDoor()
        {
            Game game = new Game();
            Type(game, "GO SOUTH", "GO SOUTH", "GET KEY");

            // A door in any direction other than SOUTH is refused.
            Assert.Equal("That is not the proper key for this door.", game.UserInput("USE KEY ON THE DOOR NORTH"));
            Assert.Equal("You unlocked the south door.", game.UserInput("USE KEY ON THE DOOR SOUTH"));
            // The message comes on entering, yet the player does reach the bedroom, as the GO
            // NORTH in the last test shows.
            Assert.Equal("To win the game, you need to complete all chores.", game.UserInput("GO SOUTH"));
        }

        [Fact]
        public void ChoresNeedTheirRoomWordOrderAndBook()
        {
            Game game = new Game();

            // The room is checked before the word order, so this fails from the start room.
            Assert.Equal("You need to be in the kithen to clean the dishes.", game.UserInput("USE DISHWASHER ON DISHES"));
            Assert.Equal("You can't use dirty dishes on dishwasher.", Type(game, "GO SOUTH", "USE DISHES ON DISHWASHER"));
            Assert.Equal("You cleaned the kitchen countertop.Kitchen task is finished.", game.UserInput("USE DISHWASHER ON DISHES"));
            Assert.StartsWith("To clean the livingroom floor", game.UserInput("USE BASKET ON TOYS"));
            // In the living room the reversed order gets its own reply.
            Assert.StartsWith("You're not supposed to build a tower", Type(game, "GO SOUTH", "USE TOYS ON BASKET"));
            Assert.Equal("You cleaned the livingroom floor. Livingroom task is finised.", game.UserInput("USE BASKET ON TOYS"));
            // West of the living room is the kids room, where brushing is refused.
            Assert.Equal("In this house we brush our teeth in the bathroom.", Type(game, "GO WEST", "USE TOOTHBRUSH ON KIDS"));
            // Reading is refused while the teeth are still unbrushed.
            Assert.Equal("You need to brush the kids teeth before putting them to bed.", game.UserInput("USE BOOK ON KIDS"));
            // Two steps east from the kids room reach the bathroom, where the book can't be used.
            Assert.Equal("The bed time story is to be read in the kids room.", Type(game, "GO EAST", "GO EAST", "USE BOOK ON KIDS"));
            foreach (string brush in new[] { "TOOTHBRUSH", "BRUSH", "TOOTHBRUSHES" })
            {
                // Every accepted brush noun gets the same reversed-order reply.
                Assert.Equal("Hmm... using kids on toothbrush? Try again.", game.UserInput("USE KIDS ON " + brush));
            }
            Assert.StartsWith("Good job!", game.UserInput("USE TOOTHBRUSHES ON KIDS"));
            // Back in the kids room, the book still lies in the living room.
            Assert.Equal("You need a book to read the kids a bedtime story...", Type(game, "GO WEST", "GO WEST", "USE BOOK ON KIDS"));
            Assert.StartsWith("Kids have great minds", game.UserInput("USE KIDS ON BOOK"));
            // Fetching the book from the living room completes the last chore.
            Assert.Equal("Sssch! The kids are sleeping... Kids room task is finised.",
                Type(game, "GO EAST", "GET BOOK", "GO WEST", "USE BOOK ON KIDS"));
            Assert.Equal("You have no tasks.", game.UserInput("TASKS"));
        }

        [Fact]
        public void TheBedroomWinsOnlyWithAllChoresDone()
        {
            Game game = new Game();

            // The toothbrush chore is left undone, so entering the bedroom does not win.
            Assert.Equal("To win the game, you need to complete all chores.", Type(game, "GO SOUTH", "USE DISHWASHER ON DISHES",
                "GO SOUTH", "USE BASKET ON TOYS", "GET BOOK", "GET KEY", "USE KEY ON THE DOOR SOUTH", "GO SOUTH"));
            Assert.False(game.Final());
            // From the bedroom: north to the living room, east to brush, west twice to read, then
            // back east and south to win.
            Assert.EndsWith("YOU WON THE GAME!!", Type(game, "GO NORTH", "GO EAST", "USE TOOTHBRUSH ON KIDS", "GO WEST",
                "GO WEST", "USE BOOK ON KIDS", "GO EAST", "GO SOUTH"));
            Assert.True(game.Final());
        }
    }
}
