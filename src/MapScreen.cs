using System.Collections;


namespace ConsoleApplication1
{
    /// <summary>
    /// State of one map screen: its index, the level and event placed on it, its exit values, its
    /// route-log data and, once furnished, its squares.
    /// </summary>
    public class MapScreen
    {
        int name;               //MapScreen ID No. 
        int[] square;           //Square array.
        int gameLevel;          //Level that it is found - 0 when none is allocated.
        int thisEvent;          //Event number for gameLevel - 0 when none is allocated.
        bool eventAllocated;    //Has event been allocated?
        bool isAnAgent;         //Is this event screen currently in use as an agent?
        ArrayList routeLog = new ArrayList();   //Log of screens that the agent has been through.

        int exitUp;         // Location of the current exit upwards.
        int exitDown;       // Location of the current exit downwards.
        int exitRight;       // Location of the current exit for the right side of screen.
        int exitLeft;       // Location of the current exit for the left side of the screen.
        bool fullyPopulated; //Remember if the screen has been populated (to be used with outside pathfinding).
        bool eventIsReachable; //Remember if this event screen is already reachable.


        /// <summary>
        /// The square argument is not stored. square stays null until setFullyPopulated, so
        /// getSquare must not be called before that.
        /// </summary>
        public MapScreen(int [] square, int name)
        {
            this.name = name;
        }
        public bool isFullyPopulated()
        {
            return fullyPopulated;
        }
        public void setFullyPopulated(int [] newSquare)
        {
            fullyPopulated = true;
            square = newSquare;
        }
        public int getSquare(int squareIndex)
        {
            return square[squareIndex];
        }
        public int getName()
        {
            return name;
        }
        /// <summary>
        /// Only the first non-zero level sticks. Later calls are ignored until completeReset sets
        /// gameLevel back to 0.
        /// </summary>
        public void setLevel(int levelCandidate)
        {
            if (this.gameLevel == 0)
            {
                this.gameLevel = levelCandidate;
            }
        }
        /// <summary>
        /// Unlike setLevel, this always overwrites both level and event.
        /// </summary>
        public void setEventAllocated(int currentEvent, int currentGameLevel)
        {
            this.thisEvent = currentEvent;
            this.gameLevel = currentGameLevel;
            this.eventAllocated = true;
        }

        public bool getEventAllocated()
        {
            if (this.eventAllocated)
                return true;
            else
                return false;
        }
        public int getEvent()
        {
            return this.thisEvent;
        }
        public int getLevel()
        {
            return this.gameLevel;
        }

        public bool getEventReachable()
        {
            return this.eventIsReachable;
        }

        public void setEventReachable()
        {
            this.eventIsReachable = true;
        }
        public bool getIsAnAgent()
        {
            return isAnAgent;
        }
        public ArrayList getRouteLog()
        {
            return routeLog;
        }
        public void resetAgent()
        {
            isAnAgent = false;
        }
        /// <summary>
        /// Copies the given log before adding this screen's name, so the caller's list is not
        /// changed.
        /// </summary>
        public void updateRouteLog(ArrayList oldRouteLog)
        {
            isAnAgent = true;
            routeLog = new ArrayList(oldRouteLog);
            routeLog.Add(this.name);
        }
        /// <summary>
        /// First write wins: once an exit is non-zero it keeps its value until completeReset.
        /// Passing 0 leaves the exit unset.
        /// </summary>
        public void setExitUp(int exit)
        {
            if (exitUp == 0)
            {
                exitUp = exit;
            }
        }
        public void setExitRight(int exit)
        {
            if (exitRight == 0)
            {
                exitRight = exit;
            }
        }
        public void setExitDown(int exit)
        {
            if (exitDown == 0)
            {
                exitDown = exit;
            }
        }
        public void setExitLeft(int exit)
        {
            if (exitLeft == 0)
            {
                exitLeft = exit;
            }
        }
        public int getExitUp()
        {
            return exitUp;
        }
        public int getExitRight()
        {
            return exitRight;
        }
        public int getExitDown()
        {
            return exitDown;
        }
        public int getExitLeft()
        {
            return exitLeft;
        }
        /// <summary>
        /// Clears event, level, exits, reachability and agent state, but keeps the squares and
        /// fullyPopulated. routeLog is left null, not empty.
        /// </summary>
        public void completeReset()
        {
            exitUp = 0;
            exitRight = 0;
            exitDown = 0;
            exitLeft = 0;
            eventAllocated = false;
            eventIsReachable = false;
            gameLevel = 0;
            thisEvent = 0;
            isAnAgent = false;

            routeLog = null;
        }
    }
}
