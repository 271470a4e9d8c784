/*
 * Decides whether a destination square can be reached from a starting square on a grid fieldWidth
 * columns wide, using a breadth-first flood fill that runs entirely in the constructor. Squares
 * wait in a first-in first-out list, and each pass expands the front square into up to four
 * neighbours that pass agentEligibility, flags them and tests them against the destination.
 * Afterwards, getRouteAvailable and reachingKeySquares both return the result.
 */
using System.Collections;

namespace ConsoleApplication1
{
    public class KeyRouteFinder
    {
        private bool keySquareContact;
        /// <summary>
        /// Set true as soon as the destination is queued. From then on every eligibility test
        /// fails, so the search ends after that pass.
        /// </summary>
        private bool routeAvailable;

        private int agent;
        /// <summary>
        /// One flag per square index, set when a square is queued so that it is not queued again.
        /// The start square is not flagged.
        /// </summary>
        private bool[] agentStatus;
        /// <summary>
        /// Square indices still to expand, with the front at index 0. Setting this to null is what
        /// ends the loop.
        /// </summary>
        private ArrayList activeAgents = new ArrayList();

        public KeyRouteFinder(int startingAgent, int destinationSquare, int[] square, ArrayList fringeSquares, int fieldWidth, int fieldHeight, int fieldArea)
        {
            agent = startingAgent;
            activeAgents.Add(agent);

            agentStatus = new bool[square.Length];

            //Mark agents on a square with flag.
            for (int step = 0; step < agentStatus.Length; step++)
            {
                agentStatus[step] = false;
            }

            //While there are any agents left in any squares.

            while (activeAgents != null)
            {
                // For fieldWidth 5 and agent 7, the neighbours are up 2, right 8, down 12 and left
                // 6. The && runs each MapOrganiser check before agentEligibility indexes with
                // next.
                agent = (int)activeAgents[0];

                //Up
                int next = agent - fieldWidth;

                //If there's an up & the screen doesn't have a flag & it's not a blocking screen
                if (MapOrganiser.checkOneUp(agent, fieldWidth) && agentEligibility(routeAvailable, next, fringeSquares, square))
                {
                    activeAgents.Add(next);
                    agentStatus[next] = true;
                    checkIfKeySquare(next, destinationSquare);
                }

                //Right
                next = agent + 1;
                if (MapOrganiser.checkOneRight(agent, fieldWidth, fieldArea) && agentEligibility(routeAvailable, next, fringeSquares, square))
                {
                    activeAgents.Add(next);
                    agentStatus[next] = true;
                    checkIfKeySquare(next, destinationSquare);
                }

                //Down
                next = agent + fieldWidth;
                if (MapOrganiser.checkOneDown(agent, fieldWidth, fieldArea) && agentEligibility(routeAvailable, next, fringeSquares, square))
                {
                    activeAgents.Add(next);
                    agentStatus[next] = true;
                    checkIfKeySquare(next, destinationSquare);
                }

                //Left
                next = agent - 1;
                if (MapOrganiser.checkOneLeft(agent, fieldWidth) && agentEligibility(routeAvailable, next, fringeSquares, square))
                {
                    activeAgents.Add(next);
                    agentStatus[next] = true;
                    checkIfKeySquare(next, destinationSquare);
                }

                // A count of 1 means the square just expanded is the only entry and it added
                // nothing, so the frontier is empty and the search has failed. Otherwise the
                // expanded square is dropped from the front.
                if (activeAgents.Count == 1 || routeAvailable)
                {
                    activeAgents = null;
                }
                else
                {
                    activeAgents.RemoveAt(0);
                }
            }
        }


        private void checkIfKeySquare(int agentSquare, int destinationSquare)
        {
            if (agentSquare == destinationSquare)
            {
                routeAvailable = true;
            }
        }

        public bool reachingKeySquares()
        {
            return routeAvailable;
        }

        /// <summary>
        /// Returns false once the route is found, for a flagged square, for any square listed in
        /// fringeSquares and for a square value above 2. Values 0 to 2 pass.
        /// </summary>
        private bool agentEligibility(bool routeAvailable, int agent, ArrayList fringeSquares, int[] square)
        {
            if (routeAvailable)
            {
                return false;
            }
            if (agentStatus[agent])
            {
                return false;
            }
            for (int f = 0; f < fringeSquares.Count; f++)
            {
                if ((int)fringeSquares[f] == agent)
                {
                    return false;
                }
            }
            if (square[agent] > 2)
            {
                return false;
            }
            return true;
        }

        private bool reachKeySquare()
        {
            return keySquareContact;
        }
        public bool getRouteAvailable()
        {
            return routeAvailable;
        }
    }
}
