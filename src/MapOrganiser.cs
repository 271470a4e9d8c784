/*
 * Static grid helpers shared by the map-level and field-level searches: bounds tests for stepping
 * to a neighbour in a row-major grid, tests for which edge an index lies on, corner refusal,
 * pairing of exits between two adjacent screens, and the rule deciding whether RouteFinder may
 * enter a screen.
 */
namespace ConsoleApplication1
{
    public static class MapOrganiser
    {    
        /// <summary>
        /// True unless the index is in column 0 or negative; with width 10, 20 is refused and 21
        /// passes.
        /// </summary>
        public static bool checkOneLeft(int candidate, int mapWidth)
        {
            if ((candidate % mapWidth != 0) && (candidate >= 0))
            {    
                    return true;             
            }
            else { return false; }
        }
        /// <summary>
        /// (candidate + 2) % mapWidth == 1 holds exactly when candidate is in the last column, so
        /// with width 10, 9 and 19 are refused; the second test keeps candidate + 1 below mapArea.
        /// </summary>
        public static bool checkOneRight(int candidate, int mapWidth, int mapArea)
        {
            if (((candidate +2) % mapWidth != 1) && (candidate + 2 <= mapArea))
            {
                
                    return true;
               
            }
            else { return false; }
        }
        /// <summary>
        /// True when one row up is still index 0 or above; with width 10, 9 is refused and 10
        /// passes.
        /// </summary>
        public static bool checkOneUp(int candidate, int mapWidth)
        {
            if ((candidate - mapWidth > 0) || (candidate - mapWidth == 0))
            {
                
                    return true;
                
            }
            else { return false; }
        }
        /// <summary>
        /// True when one row further down is still inside the grid.
        /// </summary>
        public static bool checkOneDown(int candidate, int mapWidth, int mapArea)
        {
            if ((candidate + mapWidth < mapArea))
            {
                return true;
            }
            else { return false; }
        }
        /// <summary>
        /// Refuses a screen once a route is found, when it is already flagged as an agent, when it
        /// is on the start's level and holds eventsPerLevel events, when its level is above the
        /// start's, when the start has event 1 above level 1 and the screen shares that level, and
        /// when it has an event not yet marked reachable.
        /// </summary>
        public static bool agentEligibility(bool routeAvailable, MapScreen agentScreen, MapScreen startingScreen, int eventsPerLevel)
        {
            if (routeAvailable) { return false; }
            if (agentScreen.getIsAnAgent()) { return false; }
            if ((agentScreen.getEvent() == eventsPerLevel) 
                && (agentScreen.getLevel() == startingScreen.getLevel())) { return false; }
            if (agentScreen.getLevel() > startingScreen.getLevel()) { return false; }
            if (startingScreen.getEvent() == 1
                && startingScreen.getLevel() > 1
                && agentScreen.getLevel() == startingScreen.getLevel()) { return false; }
            if (agentScreen.getEvent() > 0) { if (!agentScreen.getEventReachable()) { return false; } }
            
            return true;
        }
        /// <summary>
        /// Works out which side lastScreen lies on from the difference of names and opens both
        /// matching exits with baseLevel; with mapWidth 5, last 7 and this 12 gives last a down
        /// exit and this an up exit. Screens whose names differ by neither 1 nor mapWidth are left
        /// unchanged.
        /// </summary>
        public static void arrangeExits(MapScreen thisScreen, MapScreen lastScreen, int mapWidth, int baseLevel)
        {
            if (thisScreen.getName() - lastScreen.getName() == mapWidth)
            {                
                lastScreen.setExitDown(baseLevel);
                thisScreen.setExitUp(baseLevel);
            }
            else if (thisScreen.getName() - lastScreen.getName() == 1)
            {                
                lastScreen.setExitRight(baseLevel);
                thisScreen.setExitLeft(baseLevel);
            }
            else if (lastScreen.getName() - thisScreen.getName() == mapWidth)
            {                
                lastScreen.setExitUp(baseLevel);
                thisScreen.setExitDown(baseLevel);
            }
            else if (lastScreen.getName() - thisScreen.getName() == 1)
            {                
                lastScreen.setExitLeft(baseLevel);
                thisScreen.setExitRight(baseLevel);
            }
        }

        /// <summary>
        /// Last row except its first square: with width 10 and area 100, indices 91 to 99.
        /// </summary>
        public static bool fringeUp(int i, int fieldWidth, int fieldArea)
        {
            if (i > (fieldArea - fieldWidth)) { return true; }
            else { return false; }
        }
        /// <summary>
        /// Column 0; with width 10, indices 0, 10, 20 and so on.
        /// </summary>
        public static bool fringeRight(int i, int fieldWidth, int fieldArea)
        {
            if (i % fieldWidth == 0) { return true; }
            else { return false; }
        }
        public static bool fringeDown(int i, int fieldWidth, int fieldArea)
        {
            // Row 0.
            if (i < fieldWidth) { return true; }
            else { return false; }
        }
        /// <summary>
        /// Last column; with width 10, indices 9, 19, 29 and so on.
        /// </summary>
        public static bool fringeLeft(int i, int fieldWidth, int fieldArea)
        {
            if (i % fieldWidth == fieldWidth - 1) { return true; }
            else { return false; }
        }

        /// <summary>
        /// With width 10 and area 100, this refuses 0, 9, 90 and 99.
        /// </summary>
        public static bool checkCorners(int i, int fieldWidth, int fieldArea)
        {
            if (i == 0) { return false; }
            if (i == fieldArea - 1) { return false; }
            if (i == fieldWidth - 1) { return false; }
            if (i == fieldArea - fieldWidth) { return false; }
            return true;
        }
    }
}
