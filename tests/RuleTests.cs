/*
 * Unit tests for the terrain rules. They run on hand-built MapScreen lists, with no window
 * involved. Screens makes a list whose index equals each screen's name, so At can fetch a screen
 * by name. Tests set levels, events, reachability and exits directly, then check ScreenAllocation,
 * RouteFinder, MapOrganiser's static helpers, FieldPopulator and MapScreen's set-once fields.
 * Names run row by row: on a map of width w, name / w is the row and name % w the column. Flood
 * numbers squares inside a field the same way.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ConsoleApplication1;
using Xunit;

namespace ConsoleApplication1.Tests
{
    public class RuleTests
    {
        private static ArrayList Screens(int mapArea)
        {
            ArrayList screens = new ArrayList();
            // Screen x is created with name x and added at index x; At relies on that equality.
            for (int x = 0; x < mapArea; x++) { screens.Add(new MapScreen(new int[0], x)); }
            return screens;
        }

        /// <summary>
        /// ArrayList holds objects, so each read needs a cast back to MapScreen.
        /// </summary>
        private static MapScreen At(ArrayList screens, int name) { return (MapScreen)screens[name]; }

        [Fact]
        public void ScreenAllocationPlacesEveryEventApartOrAsksForAReset()
        {
            ArrayList screens;
            do
            {
                // Placement is random and may report resetNecessary. Every retry builds fresh
                // screens, so no marks from a failed attempt carry over.
                screens = Screens(36);
            } while (new ScreenAllocation(3, 3, 6, 36, screens).resetNecessary());

            List<MapScreen> placed = screens.Cast<MapScreen>().Where(screen => screen.getEventAllocated()).ToList();
            // Three levels of three events gives nine screens holding an event, each with a
            // distinct level-event pair; the level * 10 + event key stays distinct while events
            // stay below 10.
            Assert.Equal(9, placed.Count);
            Assert.Equal(9, placed.Select(screen => screen.getLevel() * 10 + screen.getEvent()).Distinct().Count());
            // Screen 0 never receives an event.
            Assert.False(At(screens, 0).getEventAllocated());
            foreach (MapScreen a in placed)
            {
                foreach (MapScreen b in placed)
                {
                    // The squared distance is 1 only for direct up, down, left or right
                    // neighbours. Names 7 and 14 on width 6 differ by -1 row and -1 column, giving
                    // 2, so diagonal events are allowed. Comparing a screen with itself gives 0.
                    int rows = a.getName() / 6 - b.getName() / 6, columns = a.getName() % 6 - b.getName() % 6;
                    Assert.NotEqual(1, rows * rows + columns * columns);
                }
            }

            // On a 2 x 2 map screen 3 neighbours both 1 and 2, so three events can never be apart.
            Assert.True(new ScreenAllocation(1, 3, 2, 4, Screens(4)).resetNecessary());
        }

        [Fact]
        public void RouteFinderJoinsTheStartToAReachableScreen()
        {
            // On a 4 x 3 map, screen 11 (level 2) must reach screen 1 (level 1, already reachable), four steps away.
            ArrayList screens = Screens(12);
            At(screens, 1).setEventAllocated(2, 1);
            At(screens, 1).setEventReachable();
            At(screens, 11).setEventAllocated(2, 2);

            // Screen 11 sits at row 2, column 3 and screen 1 at row 0, column 1, so the shortest
            // route takes 2 + 2 = 4 moves.
            RouteFinder route = new RouteFinder(11, screens, 4, 3, 12, 3);

            Assert.True(route.getRouteAvailable());
            List<int> steps = route.getOptimumRoute().Cast<int>().ToList();
            Assert.Equal(11, steps.First());
            Assert.Equal(1, steps.Last());
            // Five entries: the start, three screens between, and the target.
            Assert.Equal(5, steps.Count);
            for (int step = 1; step < steps.Count; step++)
            {
                MapScreen from = At(screens, steps[step - 1]), to = At(screens, steps[step]);
                int move = steps[step] - steps[step - 1];
                // On width 4 a move of -4 goes up and +4 goes down. Each move needs the facing
                // exits on both screens set to 2.
                if (move == -4) { Assert.Equal(new[] { 2, 2 }, new[] { from.getExitUp(), to.getExitDown() }); }
                else if (move == 4) { Assert.Equal(new[] { 2, 2 }, new[] { from.getExitDown(), to.getExitUp() }); }
                else if (move == 1) { Assert.Equal(new[] { 2, 2 }, new[] { from.getExitRight(), to.getExitLeft() }); }
                else { Assert.Equal(-1, move); Assert.Equal(new[] { 2, 2 }, new[] { from.getExitLeft(), to.getExitRight() }); }
                Assert.True(to.getEventReachable());
                // Screens on the way take level 2 from the route, while the target keeps the level
                // 1 it already had, since a level is kept once set.
                Assert.Equal(step == steps.Count - 1 ? 1 : 2, to.getLevel());
            }

            // The only other screen with a level holds an event that is not reachable yet.
            ArrayList unjoined = Screens(12);
            At(unjoined, 1).setEventAllocated(2, 1);
            At(unjoined, 11).setEventAllocated(1, 1);
            // Screen 1 has a level but is not reachable, so there is nothing to join and no route
            // is found.
            Assert.False(new RouteFinder(11, unjoined, 4, 3, 12, 3).getRouteAvailable());
        }

        [Fact]
        public void MapOrganiserEdgesDoNotWrapAcrossRowEnds()
        {
            // A 4 x 3 map: column 0 has no left, column 3 and screen 11 no right, row 0 no up, row 2 no down.
            Assert.Equal(new[] { false, true, false, true, false, false, true, false, true },
                new[] { MapOrganiser.checkOneLeft(4, 4), MapOrganiser.checkOneLeft(5, 4),
                    MapOrganiser.checkOneRight(3, 4, 12), MapOrganiser.checkOneRight(4, 4, 12), MapOrganiser.checkOneRight(11, 4, 12),
                    MapOrganiser.checkOneUp(3, 4), MapOrganiser.checkOneUp(4, 4),
                    MapOrganiser.checkOneDown(8, 4, 12), MapOrganiser.checkOneDown(7, 4, 12) });
        }

        [Fact]
        public void CheckCornersRefusesOnlyTheFourCorners()
        {
            // A 10 x 10 field: corners 0, 9, 90 and 99; 89 ends the row above the last.
            Assert.Equal(new[] { false, false, false, false, true, true, true },
                new[] { 0, 9, 90, 99, 89, 10, 91 }.Select(square => MapOrganiser.checkCorners(square, 10, 100)));
        }

        [Fact]
        public void ArrangeExitsPairsTheFacingSides()
        {
            // A 3 x 3 map: screen 4 is joined to 1 above, 5 right, 7 below and 3 left; 0 and 8 are not neighbours.
            ArrayList screens = Screens(9);
            // The side is found from the two names and the width. The fourth argument is the value
            // written to both facing exits, which is why each pair in the assertion carries its
            // call's number.
            MapOrganiser.arrangeExits(At(screens, 4), At(screens, 1), 3, 1);
            MapOrganiser.arrangeExits(At(screens, 5), At(screens, 4), 3, 2);
            MapOrganiser.arrangeExits(At(screens, 4), At(screens, 7), 3, 3);
            MapOrganiser.arrangeExits(At(screens, 3), At(screens, 4), 3, 4);
            MapOrganiser.arrangeExits(At(screens, 0), At(screens, 8), 3, 5);

            Assert.Equal(new[] { 1, 1, 2, 2, 3, 3, 4, 4 }, new[] { At(screens, 1).getExitDown(), At(screens, 4).getExitUp(),
                At(screens, 4).getExitRight(), At(screens, 5).getExitLeft(), At(screens, 7).getExitUp(), At(screens, 4).getExitDown(),
                At(screens, 4).getExitLeft(), At(screens, 3).getExitRight() });
            // Screens 0 and 8 are not adjacent, so that call leaves every exit of both at 0.
            Assert.All(new[] { At(screens, 0), At(screens, 8) },
                screen => Assert.Equal(0, screen.getExitUp() + screen.getExitRight() + screen.getExitDown() + screen.getExitLeft()));
        }

        [Fact]
        public void AgentEligibilityRefusesLocksHigherLevelsAndUnreachedEvents()
        {
            // The constructor accepts null as its first argument here.
            MapScreen start = new MapScreen(null, 0);
            start.setEventAllocated(2, 2);
            MapScreen sameLevelLock = new MapScreen(null, 1), higherLevel = new MapScreen(null, 2), unreached = new MapScreen(null, 3), route = new MapScreen(null, 4);
            sameLevelLock.setEventAllocated(3, 2);
            sameLevelLock.setEventReachable();
            higherLevel.setLevel(3);
            unreached.setEventAllocated(1, 1);
            route.setLevel(2);

            // A lock of the start's own level is refused even though it is reachable. An event
            // screen is refused until it is marked reachable, and refusal turns into acceptance as
            // soon as setEventReachable is called.
            Assert.False(MapOrganiser.agentEligibility(false, sameLevelLock, start, 3));
            Assert.False(MapOrganiser.agentEligibility(false, higherLevel, start, 3));
            Assert.False(MapOrganiser.agentEligibility(false, unreached, start, 3));
            Assert.True(MapOrganiser.agentEligibility(false, route, start, 3));
            unreached.setEventReachable();
            Assert.True(MapOrganiser.agentEligibility(false, unreached, start, 3));
        }

        // Squares reached from the first square through passable codes (2 or lower).
        private static HashSet<int> Flood(MapScreen screen, int first, int width, int area)
        {
            HashSet<int> reached = new HashSet<int> { first };
            Queue<int> queue = new Queue<int>(reached);
            while (queue.Count > 0)
            {
                int square = queue.Dequeue();
                // Neighbours are up, down, left unless in column 0, and right unless in the last
                // column; skipped sides become -1, which fails the bounds check.
                foreach (int next in new[] { square - width, square + width, square % width > 0 ? square - 1 : -1, square % width < width - 1 ? square + 1 : -1 })
                {
                    // HashSet.Add returns false for a square already reached, so each square
                    // enters the queue once.
                    if (next >= 0 && next < area && screen.getSquare(next) <= 2 && reached.Add(next)) { queue.Enqueue(next); }
                }
            }
            return reached;
        }

        [Fact]
        public void FieldPopulatorKeepsExitsJoinedAndSealsTheEdges()
        {
            // Screen 0 is above screen 2 and screen 3 is right of screen 2, on a 2 x 2 map.
            ArrayList screens = Screens(4);
            At(screens, 0).setEventAllocated(3, 1);
            At(screens, 2).setEventAllocated(1, 1);
            At(screens, 3).setLevel(1);
            MapOrganiser.arrangeExits(At(screens, 2), At(screens, 0), 2, 1);
            MapOrganiser.arrangeExits(At(screens, 3), At(screens, 2), 2, 1);

            // Fields are 7 wide and 5 high (35 squares). Square 17 is row 2, column 3, the centre,
            // and both screens must hold 1 there.
            new FieldPopulator(At(screens, 0), screens, 7, 5, 35, 3, 2, 2, 17, 4);
            new FieldPopulator(At(screens, 2), screens, 7, 5, 35, 3, 2, 2, 17, 4);

            MapScreen upper = At(screens, 0), lower = At(screens, 2);
            Assert.Equal(1, upper.getSquare(17));
            Assert.Equal(1, lower.getSquare(17));
            // The upper screen's down exit is in its last row; the lower screen's up exit takes its column in row 0.
            int column = Enumerable.Range(29, 5).Single(square => upper.getSquare(square) == 1 || upper.getSquare(square) == 2) - 28;
            Assert.Contains(lower.getSquare(column), new[] { 1, 2 });

            // Squares 13, 20 and 27 are the right edge of rows 1 to 3, again without the corners.
            int right = new[] { 13, 20, 27 }.Single(square => lower.getSquare(square) == 1 || lower.getSquare(square) == 2);
            HashSet<int> reached = Flood(lower, column, 7, 35);
            Assert.Contains(17, reached);
            Assert.Contains(right, reached);
            // Every border square the flood reaches must be one of the two exits, so no other gap
            // leads off the field.
            Assert.All(reached.Where(square => square < 7 || square >= 28 || square % 7 == 0 || square % 7 == 6),
                square => Assert.Contains(square, new[] { column, right }));

            // Filled lower screen first, the upper screen's down exit takes the column of the lower screen's up exit.
            ArrayList reversed = Screens(4);
            At(reversed, 0).setEventAllocated(3, 1);
            At(reversed, 1).setLevel(1);
            At(reversed, 2).setEventAllocated(1, 1);
            MapOrganiser.arrangeExits(At(reversed, 1), At(reversed, 0), 2, 1);
            // On the 2 x 2 map screen 1 lies right of screen 0 and screen 2 below it; both calls
            // pair them with screen 0.
            MapOrganiser.arrangeExits(At(reversed, 2), At(reversed, 0), 2, 1);
            new FieldPopulator(At(reversed, 2), reversed, 7, 5, 35, 3, 2, 2, 17, 4);
            new FieldPopulator(At(reversed, 0), reversed, 7, 5, 35, 3, 2, 2, 17, 4);
            // Squares 1 to 5 are row 0 without its corners; the lower screen's up exit is the only
            // passable one there.
            int upExit = Enumerable.Range(1, 5).Single(square => At(reversed, 2).getSquare(square) == 1 || At(reversed, 2).getSquare(square) == 2);
            // Adding 28 moves that column to the upper screen's last row, where its down exit must
            // be.
            Assert.Contains(At(reversed, 0).getSquare(upExit + 28), new[] { 1, 2 });
        }

        [Fact]
        public void MapScreenKeepsItsFirstLevelAndExitUntilReset()
        {
            MapScreen screen = new MapScreen(null, 5);
            screen.setLevel(2);
            screen.setLevel(3);
            screen.setExitUp(1);
            screen.setExitUp(2);
            // The second setLevel and setExitUp calls are ignored, because the first values stay.
            Assert.Equal(new[] { 2, 1 }, new[] { screen.getLevel(), screen.getExitUp() });

            // completeReset clears both fields, so the next values are taken.
            screen.completeReset();
            screen.setLevel(3);
            screen.setExitUp(2);
            Assert.Equal(new[] { 3, 2 }, new[] { screen.getLevel(), screen.getExitUp() });
        }
    }
}
