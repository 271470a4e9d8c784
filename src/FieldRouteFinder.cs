/*
 * Floods breadth-first from one field square through squares valued 2 or less and stops as soon as
 * it steps onto a square listed in fringeSquares, recording that contact for FieldPopulator. The
 * constructor does all the work; the two getters only report its result.
 */
using System.Collections;

namespace ConsoleApplication1
{
    public class FieldRouteFinder
    {
        /// <summary>
        /// Set together with routeAvailable whenever a fringe square is reached, so both getters
        /// return the same value.
        /// </summary>
        private bool fringeSquareContact;
        private bool routeAvailable;
        private int agent;
        /// <summary>
        /// Queue of squares still to expand; its head is the square being expanded, and setting it
        /// to null ends the loop.
        /// </summary>
        private ArrayList activeAgents = new ArrayList();

        public FieldRouteFinder(int startingAgent,int[] square, ArrayList fringeSquares,
                           int fieldWidth, int fieldHeight, int fieldArea)
        {
            this.agent = startingAgent;
            activeAgents.Add(agent);
            int candidate;
            // Visited flags for squares already queued; the start square is not flagged here.
            bool[] agentStatus = new bool[square.Length];

            for (int counter = 0; counter < agentStatus.Length; counter++)
            { agentStatus[counter] = false; }

            while (activeAgents != null)
            {
                agent = (int)activeAgents[0];

                candidate = agent - fieldWidth;
                if ((MapOrganiser.checkOneUp(agent, fieldWidth))
                    && (this.agentEligibility(routeAvailable, candidate, agentStatus, square)))
                {
                    activeAgents.Add(candidate);
                    agentStatus[candidate] = true;
                    checkIfFringeSquare(candidate, fringeSquares);
                }

                candidate = agent + 1;
                if ((MapOrganiser.checkOneRight(agent, fieldWidth, fieldArea))
                    && (this.agentEligibility(routeAvailable, candidate, agentStatus, square)))
                {
                    activeAgents.Add(candidate);
                    agentStatus[candidate] = true;
                    checkIfFringeSquare(candidate, fringeSquares);
                }

                candidate = agent + fieldWidth;
                if ((MapOrganiser.checkOneDown(agent, fieldWidth, fieldArea))
                    && (this.agentEligibility(routeAvailable, candidate, agentStatus, square)))
                {
                    activeAgents.Add(candidate);
                    agentStatus[candidate] = true;
                    checkIfFringeSquare(candidate, fringeSquares);
                }

                candidate = agent - 1;
                if ((MapOrganiser.checkOneLeft(agent, fieldWidth))
                    && (this.agentEligibility(routeAvailable, candidate, agentStatus, square)))
                {
                    activeAgents.Add(candidate);
                    agentStatus[candidate] = true;
                    checkIfFringeSquare(candidate, fringeSquares);
                }

                // A count of 1 after expansion means the head was the last queued square and added
                // nothing, so the search is exhausted; fringe contact ends it at once.
                if (activeAgents.Count == 1 || routeAvailable) { this.activeAgents = null; }
                else { this.activeAgents.RemoveAt(0); }
            }
        }
        /// <summary>
        /// A match sets both result flags, which makes agentEligibility refuse every later
        /// candidate.
        /// </summary>
        private void checkIfFringeSquare(int agentSquare, ArrayList fringeSquares)

        {
            for (int checkCounter = 0; checkCounter < fringeSquares.Count; checkCounter++)
            {
                if ((int)fringeSquares[checkCounter] == agentSquare)
                {
                    fringeSquareContact = true;
                    routeAvailable = true;
                }
            }
        }
        /// <summary>
        /// A neighbour is queued only before any fringe contact, only if not yet visited, and only
        /// if its value is 2 or less, so obstacles (3 and up) block the flood.
        /// </summary>
        private bool agentEligibility(bool routeAvailable, int agent, bool[] agentStatus, int[] square)
        {
            if (routeAvailable) { return false; }
            if (agentStatus[agent]) { return false; }
            if (square[agent] > 2) { return false; }
            return true;
        }
        public bool reachFringeSquares() { return this.fringeSquareContact; }
        public bool getRouteAvailable() { return this.routeAvailable; }

    }
}
