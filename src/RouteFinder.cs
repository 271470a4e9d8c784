/*
 * Searches the map of screens breadth-first from one start screen, entering only screens that
 * MapOrganiser.agentEligibility allows, and stops at the first entered screen whose level is above
 * zero. Each entered screen takes its parent's route log through updateRouteLog, so the first
 * destination's log holds the chain of screens from the start. setOptimumRoute then walks that
 * chain, opening paired exits between consecutive screens, giving each the start's level and
 * marking it event-reachable, and finally calls resetAgent on every screen.
 */
using System.Collections;

namespace ConsoleApplication1
{
    public class RouteFinder
    {
        /// <summary>
        /// Set by setOptimumRoute; once true, agentEligibility refuses every further neighbour and
        /// the loop ends after the current expansion.
        /// </summary>
        private bool routeAvailable;
        private int agent;
        /// <summary>
        /// Copy of the destination screen's route log; stays empty when no screen with a level
        /// above zero is reached.
        /// </summary>
        private ArrayList optimumRoute = new ArrayList();
        private ArrayList activeAgents = new ArrayList();

        /// <summary>
        /// screenArray is indexed by screen name in row-major order, so neighbours are found by
        /// adding or subtracting 1 and mapWidth.
        /// </summary>
        public RouteFinder(int startingAgent, ArrayList screenArray,
                           int mapWidth, int mapHeight, int mapArea,
                           int eventsPerLevel)
        {
            this.agent = startingAgent;
            ((MapScreen)screenArray[agent]).updateRouteLog(this.activeAgents);
            activeAgents.Add(agent);

            while (activeAgents != null)
            {
                agent = (int)activeAgents[0];
                MapScreen agentScreen = (MapScreen)screenArray[agent];
                MapScreen startingScreen = (MapScreen)screenArray[startingAgent];
                MapScreen candidateScreen;                

                int candidate;

                candidate = agent - mapWidth;
                // The screen is read only after the bounds test, since an out-of-grid index would
                // fail the ArrayList lookup.
                if ((MapOrganiser.checkOneUp(agent, mapWidth)))
                {
                    candidateScreen = (MapScreen)screenArray[candidate];
                    if (MapOrganiser.agentEligibility(routeAvailable, candidateScreen, startingScreen, eventsPerLevel))
                    {
                        activeAgents.Add(candidate);
                        // The candidate inherits the log of the screen it was reached from, which
                        // carries the route back to the start forward.
                        candidateScreen.updateRouteLog(agentScreen.getRouteLog());

                        // A level above zero marks a destination; the route is fixed at once and
                        // routeAvailable stops the search.
                        if (candidateScreen.getLevel() > 0)
                        { setOptimumRoute(candidateScreen, screenArray, startingScreen.getLevel(), mapWidth, startingScreen); }
                    }
                }

                candidate = agent + 1;
                if (MapOrganiser.checkOneRight(agent, mapWidth, mapArea))
                {
                    candidateScreen = (MapScreen)screenArray[candidate];
                    if (MapOrganiser.agentEligibility(routeAvailable, candidateScreen, startingScreen, eventsPerLevel))
                    {
                        activeAgents.Add(candidate);
                        candidateScreen.updateRouteLog(agentScreen.getRouteLog());

                        if (candidateScreen.getLevel() > 0)
                        { setOptimumRoute(candidateScreen, screenArray, startingScreen.getLevel(), mapWidth, startingScreen); }
                    }
                }

                candidate = agent + mapWidth;
                if (MapOrganiser.checkOneDown(agent, mapWidth, mapArea))
                {
                    candidateScreen = (MapScreen)screenArray[candidate];
                    if (MapOrganiser.agentEligibility(routeAvailable, candidateScreen, startingScreen, eventsPerLevel))
                    {
                        activeAgents.Add(candidate);
                        candidateScreen.updateRouteLog(agentScreen.getRouteLog());

                        if (candidateScreen.getLevel() > 0)
                        { setOptimumRoute(candidateScreen, screenArray, startingScreen.getLevel(), mapWidth, startingScreen); }

                    }
                }

                candidate = agent - 1;
                if (MapOrganiser.checkOneLeft(agent, mapWidth))
                {
                    candidateScreen = (MapScreen)screenArray[candidate];
                    if (MapOrganiser.agentEligibility(routeAvailable, candidateScreen, startingScreen, eventsPerLevel))
                    {
                        activeAgents.Add(candidate);
                        candidateScreen.updateRouteLog(agentScreen.getRouteLog());

                        if (candidateScreen.getLevel() > 0)
                        { setOptimumRoute(candidateScreen, screenArray, startingScreen.getLevel(), mapWidth, startingScreen); }
                    }
                }

                // A count of 1 after expansion means the head was the last queued screen and added
                // none, so nothing is left to search.
                if (activeAgents.Count == 1 || routeAvailable) { this.activeAgents = null; }
                else { this.activeAgents.RemoveAt(0); }
            }
        }

        /// <summary>
        /// For every screen in the copied log after the first, arrangeExits links it with the
        /// screen before it; with mapWidth 5, a log 3, 8, 9 opens down/up between 3 and 8, then
        /// right/left between 8 and 9. Every screen in the log, the first included, gets baseLevel
        /// and is marked event-reachable.
        /// </summary>
        private void setOptimumRoute(MapScreen destinationScreen, ArrayList screenArray ,int baseLevel, int mapWidth, MapScreen startingScreen)
        {
            optimumRoute = new ArrayList(destinationScreen.getRouteLog());
            
            for (int counter = 0; counter < optimumRoute.Count; counter++)
            {
                int screenID = (int)optimumRoute[counter];
                MapScreen screenToAdjust = (MapScreen)screenArray[screenID];
                
                if (counter > 0)
                {
                    int previousScreenID = (int)optimumRoute[counter-1];
                    MapScreen previousScreen = (MapScreen)screenArray[previousScreenID];

                    MapOrganiser.arrangeExits(screenToAdjust, previousScreen, mapWidth, baseLevel);
                    screenToAdjust.setLevel(baseLevel);
                }

                screenToAdjust.setLevel(baseLevel);
                screenToAdjust.setEventReachable();
            }

            this.routeAvailable = true;

            // resetAgent is called on every screen in screenArray, not only those on the route.
            for (int counter = 0; counter < screenArray.Count; counter++)
            {
                ((MapScreen)screenArray[counter]).resetAgent();
            }

           
        }
        public bool getRouteAvailable() { return this.routeAvailable; }
        public ArrayList getOptimumRoute() { return this.optimumRoute; }
    }
}
