/*
 * Places every event of every level on its own random map screen so that no two event screens
 * touch side by side. The constructor walks levels and events in order. getRandomScreen draws a
 * screen with no event yet, the four neighbours are tested through MapOrganiser, and each rejected
 * screen is recorded once in unavailableArray. When too many screens are rejected, the attempt
 * stops and resetNecessary returns true. Events placed before that stay on the MapScreens, so the
 * caller has to clear them.
 */
using System;
using System.Collections;

namespace ConsoleApplication1
{
    public class ScreenAllocation
    {
        private int mapArea;
        private bool eventPlacementReset;
        /// <summary>
        /// Replaced in the constructor by the caller's list itself, so setEventAllocated writes
        /// straight to the caller's MapScreens.
        /// </summary>
        private ArrayList screenArray = new ArrayList();
        /// <summary>
        /// Distinct screens rejected for having an event neighbour. The list is never cleared
        /// between events, so rejections add up over the whole attempt.
        /// </summary>
        private ArrayList unavailableArray = new ArrayList();
        // One generator for every pick: generators made in quick succession share a clock seed.
        private static Random random = new Random();

        public ScreenAllocation(int totalGameLevels, int eventsPerLevel, int mapWidth, int mapArea, ArrayList screenArray)
        {
            this.mapArea = mapArea;
            this.screenArray = screenArray;
            eventPlacementReset = false;
            // For example, 3 levels with eventsPerLevel 5 give 15 events.
            int totalEvents = totalGameLevels * eventsPerLevel;

            //Event placement loop. Event placement is not in order - as in random allocation
            //is set up for level 1 key & lock followed by level 2 etc.
            for (int gameLevel = 1; gameLevel <= totalGameLevels; gameLevel++)
            {
                for (int thisEvent = 1; thisEvent <= eventsPerLevel; thisEvent++)
                {
                    bool recheckScreen;
                    int randomScreen;

                    //The number of possible map screens is mapArea - 1.
                    //Need to take into account that map screens do not have a 0 value.

                    do
                    {
                        recheckScreen = false;
                        randomScreen = getRandomScreen();
                        //Check if any adjacent screen has events.
                        MapScreen scanScreen;
                        // A neighbour holding any event, of any level, rejects the draw.
                        if (MapOrganiser.checkOneLeft(randomScreen, mapWidth))
                        {
                            scanScreen = (MapScreen)screenArray[randomScreen - 1];
                            if (scanScreen.getEventAllocated())
                            {
                                recheckScreen = true;
                            }
                        }

                        if (MapOrganiser.checkOneRight(randomScreen, mapWidth, mapArea))
                        {
                            scanScreen = (MapScreen)screenArray[randomScreen + 1];
                            if (scanScreen.getEventAllocated())
                            {
                                recheckScreen = true;
                            }
                        }

                        if (MapOrganiser.checkOneUp(randomScreen, mapWidth))
                        {
                            scanScreen = (MapScreen)screenArray[randomScreen - mapWidth];
                            if (scanScreen.getEventAllocated())
                            {
                                recheckScreen = true;
                            }
                        }

                        if (MapOrganiser.checkOneDown(randomScreen, mapWidth, mapArea))
                        {
                            scanScreen = (MapScreen)screenArray[randomScreen + mapWidth];
                            if (scanScreen.getEventAllocated())
                            {
                                recheckScreen = true;
                            }
                        }
                        if (recheckScreen)
                        {
                            addToKnownEventScreens(randomScreen);
                        }
                        // With a 6 by 5 map (30 screens) and 15 events, the attempt gives up once
                        // 15 distinct screens have been rejected.
                        if (unavailableArray.Count == (screenArray.Count - totalEvents))
                        {
                            eventPlacementReset = true;
                        }
                    } while (!eventPlacementReset && recheckScreen);

                    // A reset leaves the current event unplaced and stops both loops at once.
                    if (eventPlacementReset)
                    {
                        break;
                    }
                    else
                    {
                        //Put the event on the screen and remember for getting data back.
                        ((MapScreen)screenArray[randomScreen]).setEventAllocated(thisEvent, gameLevel);
                    }
                }
                if (eventPlacementReset)
                {
                    break;
                }
            }
        }

        public bool resetNecessary()
        {
            return eventPlacementReset;
        }


        /// <summary>
        /// The linear scan keeps each screen in the list at most once, so the count measures
        /// distinct rejections.
        /// </summary>
        private void addToKnownEventScreens(int problemScreen)
        {
            bool already = false;
            for (int blocked = 0; blocked < unavailableArray.Count; blocked++)
            {
                if ((int)unavailableArray[blocked] == problemScreen)
                {
                    already = true;
                }
            }
            if (!already)
            {
                unavailableArray.Add(problemScreen);
            }
        }


        private int getRandomScreen()
        {
            //Check that the random screen is not one that already has an event.
            bool eventAllocated = true;
            int randomScreen;
            do
            {
                // Next(mapArea - 1) yields 0 to mapArea - 2, and the increment shifts this to 1 to
                // mapArea - 1, so screen 0 is never drawn. With mapArea 20, picks run from 1 to
                // 19.
                randomScreen = random.Next(mapArea - 1);
                randomScreen++;
                // Draws repeat until a screen without an event comes up. The neighbour test is
                // left to the constructor.
                if (!((MapScreen)screenArray[randomScreen]).getEventAllocated())
                {
                    eventAllocated = false;
                }
            } while (eventAllocated);
            return randomScreen;
        }
    }
}
