/*
 * Builds the square grid for one map screen: it marks an exit square on each side that has an
 * exit, lining it up with the neighbour's matching exit when that neighbour is already populated,
 * then scatters obstacles until key square 0 is sealed off from the open edge. The constructor
 * does all the work in a fixed order: exits go into keySquares, then fringe detection runs (it
 * must see the exits to leave them out), then the event square is added, then the obstacle loop
 * runs. FieldRouteFinder and KeyRouteFinder are rebuilt on every pass to test reachability on the
 * shared square array. The finished array is handed to the screen through setFullyPopulated.
 */
using System;
using System.Collections;

namespace ConsoleApplication1
{
    public class FieldPopulator
    {
        /// <summary>
        /// Redrawn before every placement try, from 0 up to cluster - 1; any nonzero value limits
        /// that try to fringe squares in checkTileAvailable, so with cluster 4 about three tries in
        /// four land on the edge.
        /// </summary>
        private int randomCluster;
        private int totalGameObstacles;
        /// <summary>
        /// Exit squares in the order up, right, down, left, then the event square; entry 0 is the
        /// start of every reachability check, so at least one entry must exist before the obstacle
        /// loop.
        /// </summary>
        private ArrayList keySquares = new ArrayList();
        /// <summary>
        /// Edge squares that are not key squares; reaching any of them from key square 0 means the
        /// field is still open and another obstacle is needed.
        /// </summary>
        private ArrayList fringeSquares = new ArrayList();
        /// <summary>
        /// Squares whose obstacle cut off a key square; checkTileAvailable refuses them for the
        /// rest of the build.
        /// </summary>
        private ArrayList unblockableSquares = new ArrayList();
        /// <summary>
        /// Field cells in row-major order: 0 is open, 1 and 2 mark exit or event squares, and 3 or
        /// more is an obstacle, which the route finders treat as a wall.
        /// </summary>
        private int[] square;
        private int fieldWidth;
        private int fieldArea;
        private MapScreen neighbourScreen;
        /// <summary>
        /// Index into screenArray of the neighbour on the side being handled: name - mapWidth
        /// above, +1 to the right, +mapWidth below, -1 to the left.
        /// </summary>
        private int screenToCheck;
        // One generator for every draw: generators made in quick succession share a clock seed.
        private static Random random = new Random();

        /// <summary>
        /// screenArray is indexed by screen name; a neighbour is read only for a side whose exit
        /// value is above zero.
        /// </summary>
        public FieldPopulator(MapScreen thisScreen, ArrayList screenArray,
                           int fieldWidth, int fieldHeight, int fieldArea, int totalGameObstacles, 
                           int mapWidth, int cluster, int eventSquare, int mapArea)
        {
            this.square = new int[fieldArea];
            this.fieldWidth = fieldWidth;
            this.fieldArea = fieldArea;
            this.totalGameObstacles = totalGameObstacles;
            this.randomCluster = cluster;

            int exitSquare = 0;
            screenToCheck = thisScreen.getName() - mapWidth;
            int j;
            if (thisScreen.getExitUp() > 0)

            {
                neighbourScreen = (MapScreen)screenArray[screenToCheck];
                
                if (neighbourScreen.isFullyPopulated())
                {
                    for ( j = 0; j < fieldArea; j++)
                    {
                        // Scans the neighbour's last row, skipping corners, for its exit marker (1
                        // or 2) and moves it to the same column in row 0 of this field; with width
                        // 10 and area 100, neighbour square 95 gives exitSquare 5. Setting j to
                        // fieldArea ends the scan at the first match.
                        if (MapOrganiser.fringeUp(j, fieldWidth, fieldArea) && MapOrganiser.checkCorners(j, fieldWidth, fieldArea))
                        {
                            if (neighbourScreen.getSquare(j) == 2 || neighbourScreen.getSquare(j) == 1)
                            {
                                exitSquare = j - (fieldArea - fieldWidth);
                                j = fieldArea;
                            }
                        }
                    }
                    // The exit gets 1 when this screen is on a lower level than the neighbour and
                    // 2 otherwise, equal levels included.
                    if (thisScreen.getLevel() < neighbourScreen.getLevel())
                    { this.square[exitSquare] = 1; }
                    else { this.square[exitSquare] = 2; }
                }
                else
                {
                    // The neighbour is not built yet, so a random non-corner square in row 0 is
                    // picked, the side the up neighbour's last-row scan will later match.
                    exitSquare = getRandomExit(0);
                    if (thisScreen.getLevel() < neighbourScreen.getLevel())
                    { this.square[exitSquare] = 1; }
                    else { this.square[exitSquare] = 2; }
                }
                keySquares.Add(exitSquare);
            }

            screenToCheck = thisScreen.getName() + 1;
            int i;
            if (thisScreen.getExitRight() > 0)
            {
                neighbourScreen = (MapScreen)screenArray[screenToCheck];
                if (neighbourScreen.isFullyPopulated())
                {
                    for (i = 0; i < fieldArea; i++)
                    {
                        if (MapOrganiser.fringeRight(i, fieldWidth, fieldArea))
                        {
                            if (neighbourScreen.getSquare(i) == 2 || neighbourScreen.getSquare(i) == 1)
                            {
                                // Moves the neighbour's column-0 exit to the last column of the
                                // same row; with width 10, square 30 becomes 39.
                                exitSquare = i + (fieldWidth - 1);
                                i = fieldArea;
                            }
                        }
                    }
                    if (thisScreen.getLevel() < neighbourScreen.getLevel())
                    { this.square[exitSquare] = 1; }
                    else { this.square[exitSquare] = 2; }
                }
                else
                {
                    // Code 1 draws from the last column, which the right neighbour's column-0 scan
                    // will pair with.
                    exitSquare = getRandomExit(1);
                    if (thisScreen.getLevel() < neighbourScreen.getLevel())
                    { this.square[exitSquare] = 1; }
                    else { this.square[exitSquare] = 2; }
                }
                keySquares.Add(exitSquare);
            }

            screenToCheck = thisScreen.getName() + mapWidth;
            if (thisScreen.getExitDown() > 0)

            {                
                neighbourScreen = (MapScreen)screenArray[screenToCheck];
                if (neighbourScreen.isFullyPopulated())
                {
                    for (i = 0; i < fieldArea; i++)
                    {
                        if (MapOrganiser.fringeDown(i, fieldWidth, fieldArea))
                        {
                            if (neighbourScreen.getSquare(i) == 2 || neighbourScreen.getSquare(i) == 1)
                            {
                                // Moves the neighbour's row-0 exit to the same column of this
                                // field's last row; with width 10 and area 100, 5 becomes 95.
                                exitSquare = i + (fieldArea - fieldWidth);
                                i = fieldArea;
                            }
                        }
                    }
                    if (thisScreen.getLevel() < neighbourScreen.getLevel())
                    { this.square[exitSquare] = 1; }
                    else { this.square[exitSquare] = 2; }
                }
                else
                {
                    exitSquare = getRandomExit(2);
                    if (thisScreen.getLevel() < neighbourScreen.getLevel())
                    { this.square[exitSquare] = 1; }
                    else { this.square[exitSquare] = 2; }
                }
                keySquares.Add(exitSquare);
            }

            screenToCheck = thisScreen.getName() - 1;
            if (thisScreen.getExitLeft() > 0)

            {                
                neighbourScreen = (MapScreen)screenArray[screenToCheck];
                if (neighbourScreen.isFullyPopulated())
                {
                    for (i = 0; i < fieldArea; i++)
                    {
                        if (MapOrganiser.fringeLeft(i, fieldWidth, fieldArea))
                        {
                            if (neighbourScreen.getSquare(i) == 2 || neighbourScreen.getSquare(i) == 1)
                            {
                                // Moves the neighbour's last-column exit to column 0 of the same
                                // row; with width 10, square 39 becomes 30.
                                exitSquare = i  - (fieldWidth - 1);
                                i = fieldArea;
                            }
                        }
                    }
                    if (thisScreen.getLevel() < neighbourScreen.getLevel())
                    { this.square[exitSquare] = 1; }
                    else { this.square[exitSquare] = 2; }
                }
                else
                {
                    exitSquare = getRandomExit(3);
                if (thisScreen.getLevel() < neighbourScreen.getLevel())
                { this.square[exitSquare] = 1; }
                else { this.square[exitSquare] = 2; }                    
                }
                keySquares.Add(exitSquare);
            }

            
                        
            // Fringe detection must run after every exit is in keySquares, or exits would be
            // counted as open edge.
            for (j = 0; j <= fieldArea; j++)
            { identifyFringeSquare(j); }


            // The event square is marked 1 and joins the key squares, so every obstacle placement
            // must also keep it reachable from key square 0.
            if (thisScreen.getEvent() > 0) { square[eventSquare] = 1; keySquares.Add(eventSquare); }

            int candidate;
            bool placementUndone;
            FieldRouteFinder alsoBlockedEntrances;
            KeyRouteFinder tryFindingOptimumRoute;
            
            bool checkAgain;
            // Each pass places exactly one obstacle; passes repeat while the flood made at the
            // start of the pass touched a fringe square.
            do
            {
                checkAgain = false;
                // Built before this pass's obstacle is placed, so its fringe result describes the
                // grid as the previous pass left it.
                alsoBlockedEntrances = new FieldRouteFinder((int)keySquares[0], square, fringeSquares, fieldWidth, fieldHeight, fieldArea);

                while (true)
                {
                    // Draws a square and a fresh cluster value; the inner loop repeats until one
                    // obstacle survives the route checks.
                    int randomSquare = random.Next(fieldArea);
                    randomCluster = random.Next(cluster);
                    if (checkTileAvailable(randomSquare))
                    {
                        candidate = randomSquare;
                        square[candidate] = getObstacle();
                        placementUndone = false;
                        // Every other key square is checked against key square 0 with the new
                        // obstacle in place; on the first failure the obstacle is removed, the
                        // square is barred from later draws, and keyCounter is pushed to the end
                        // to stop the checks.
                        for (int keyCounter = 1; keyCounter < keySquares.Count; keyCounter++)
                        {
                            int firstEx = (int)keySquares[0];
                            int secondEx = (int)keySquares[keyCounter];
                            tryFindingOptimumRoute = new KeyRouteFinder(firstEx, secondEx, square, fringeSquares, fieldWidth, fieldHeight, fieldArea);
                            if (!tryFindingOptimumRoute.reachingKeySquares())
                            {
                                square[candidate] = 0;
                                unblockableSquares.Add(candidate);
                                placementUndone = true;
                                keyCounter = keySquares.Count;
                            }
                        }
                        if (!placementUndone)
                        {
                            break;
                        }
                    }
                }
                if (alsoBlockedEntrances.reachFringeSquares())
                {
                    checkAgain = true;
                }

            } while (checkAgain);
            
            // Hands the finished grid to the screen; the neighbour scans above read exits back
            // through getSquare once a screen reports isFullyPopulated.
            thisScreen.setFullyPopulated(square);
        }
        /// <summary>
        /// Refuses squares barred by an earlier failed placement and exit or event squares (1 or
        /// 2); when randomCluster is nonzero only fringe squares pass. Squares already holding an
        /// obstacle are not refused, so a draw can swap one obstacle for another.
        /// </summary>
        private bool checkTileAvailable(int trialSquare)
        {
            
            for (int blockCounter = 0; blockCounter < unblockableSquares.Count; blockCounter++)
            { if (trialSquare == (int)unblockableSquares[blockCounter]) { return false; } }

            if ((this.square[trialSquare] == 1) || (this.square[trialSquare] == 2))
            { return false; }

            
            if (this.randomCluster != 0)
            {
                for (int counter = 0; counter < fringeSquares.Count; counter++)
                {
                    if (trialSquare == (int)fringeSquares[counter]) { return true; }
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns an obstacle code from 3 to totalGameObstacles + 2; with 4 obstacle types the
        /// range is 3 to 6, always above the 1 and 2 used for key squares.
        /// </summary>
        private int getObstacle () 
        {
            int value = random.Next(totalGameObstacles);
            return value + 3;
        }

        /// <summary>
        /// Adds i to fringeSquares when it lies on an edge (last row past its first square, column
        /// 0, row 0 or last column) and is not a key square; the else-if chain keeps a corner from
        /// being added twice.
        /// </summary>
        private void identifyFringeSquare(int i)
        {
            bool isKeySquare = false;
            for (int counter = 0; counter < keySquares.Count; counter++)
            { if ((int)keySquares[counter] == i) { isKeySquare = true; } }


            if (isKeySquare == false)
            { 
                if (MapOrganiser.fringeUp(i, fieldWidth, fieldArea)) { fringeSquares.Add(i); }
                else if (MapOrganiser.fringeRight(i, fieldWidth, fieldArea)) { fringeSquares.Add(i); }
                else if (MapOrganiser.fringeDown(i, fieldWidth, fieldArea)) { fringeSquares.Add(i); }
                else if (MapOrganiser.fringeLeft(i, fieldWidth, fieldArea)) { fringeSquares.Add(i); }
            }
        }

        /// <summary>
        /// Draws squares until one is not a corner and lies on the edge named by the code: 0 for
        /// row 0, 1 for the last column, 2 for the last row, 3 for column 0.
        /// </summary>
        private int getRandomExit(int exit)
        {
            bool validExit;
            int candidate;
            do
            {
                validExit = false;
                candidate = random.Next(fieldArea);
                if (MapOrganiser.checkCorners(candidate, fieldWidth, fieldArea))
                {
                    switch (exit)
                    {
                        case 0:
                            if (MapOrganiser.fringeDown(candidate, fieldWidth, fieldArea))
                            { validExit = true; } break;
                        case 1:
                            if (MapOrganiser.fringeLeft(candidate, fieldWidth, fieldArea))
                            { validExit = true; } break;
                        case 2:
                            if (MapOrganiser.fringeUp(candidate, fieldWidth, fieldArea))
                            { validExit = true; } break;
                        case 3:
                            if (MapOrganiser.fringeRight(candidate, fieldWidth, fieldArea))
                            { validExit = true; } break;
                    }

                }

            } while (!validExit);


            return candidate;

        }
    }
}
