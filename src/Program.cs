/*
 * Builds a random terrain map in stages and writes it to Random_Terrain.xml. Application.Run
 * blocks until the gui form closes, and the program exits if the form is not ready. It then
 * allocates events to map screens with ScreenAllocation and checks each event screen with
 * RouteFinder. If either step fails, it resets every MapScreen and starts over. Once a layout
 * passes, FieldPopulator furnishes screens with a level, the map, its screens and their squares
 * are written as nested XML, and RandomTerrain.html is launched after a key press.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.Collections;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {
            // resetCount and resetPathFindingCount only number the retry messages. xmlGameRowsID
            // numbers the XML map rows from 1.
            int
                eventsPerLevel,
                totalGameLevels,
                mapWidth,
                mapHeight,
                mapArea,
                fieldWidth,
                fieldHeight,
                fieldArea,
                totalGameObstacles,
                resetCount = 0,
                resetPathFindingCount = 0,
                keyPosition,
                xmlGameRowsID = 1,
                cluster;
           
            gui mainGUI = new gui();
            // The getters below read whatever the user left in the form when it closed.
            Application.Run(mainGUI);

            if (mainGUI.readyToGo() == false)
            {
                // Exits with code -1 and generates nothing.
                Environment.Exit(-1);
            }

            // With a user value of 3, eventsPerLevel is 5. Events 1 to 3 are sources, 4 is the key
            // and 5 is the lock, and the XML section below labels them that way.
            eventsPerLevel = mainGUI.getEventsPerLevel() + 2; // Key and Lock not included in the user input.
            totalGameLevels = mainGUI.getTotalGameLevels();
            totalGameObstacles = 0; // Purge previos session.
            mapWidth = mainGUI.getMapWidth();
            mapHeight = mainGUI.getMapHeight();
            // Map screens are indexed row by row from 0 to mapArea - 1, and squares within a field
            // from 0 to fieldArea - 1 the same way.
            mapArea = mapWidth * mapHeight;
            fieldWidth = mainGUI.getFieldWidth();
            fieldHeight = mainGUI.getFieldHeight();
            fieldArea = fieldWidth * fieldHeight;
            cluster = mainGUI.getCluster();
            totalGameObstacles = mainGUI.getTotalGameObstacles();
            Console.WriteLine("Terrain parameters");
            Console.WriteLine("------------------");
            Console.WriteLine("Map dimensions:  : " + mapWidth + " x " + mapHeight);
            Console.WriteLine("Field dimensions : " + fieldWidth + " x " + fieldHeight);
            Console.WriteLine("Events per level : " + eventsPerLevel);
            Console.WriteLine("Sources per level: " + (eventsPerLevel - 2) + " + (key & lock)");
            Console.WriteLine("");

            //Calculate the middle square of the field.
            double centreSquare = fieldArea / 2 / fieldWidth; // Find the middle row.
            // For a 9 by 7 field, fieldArea is 63. In integer division 63 / 2 = 31 and 31 / 9 = 3,
            // and Math.Ceiling leaves 3. Then 3 + 1 = 4, 4 * 9 = 36, and 36 - (4 + 1) = 31, which
            // is row 3, column 4 counting from 0: the middle of a 9-wide row.
            centreSquare = Math.Ceiling(centreSquare);    // Round up. This is the row where lock will sit.
            keyPosition = (int)centreSquare + 1;               // Add a row to make an observable buffer.
            keyPosition *= fieldWidth;                       // Light speed to the end of the row.
            keyPosition -= (fieldWidth / 2 + 1);                     // Track back to centre of row.

            //MapScreen
            int[] square = new int[fieldWidth * fieldHeight];
            // One MapScreen per map position, named by its index. The MapScreen constructor stores
            // only the name, so the shared square array is not kept, and a screen has no squares
            // until setFullyPopulated is called.
            ArrayList screenArray = new ArrayList();
            for (int x = 0; x < mapArea; x++)
            {
                screenArray.Add(new MapScreen(square, x));
            }

            //Find and allocate map screens for each event set.
            bool forceRePathFinding;
            // Repeats allocation and route finding until every event screen checked below has a
            // route. A single failed route rebuilds the whole layout.
            do
            {
                forceRePathFinding = false;

                //Random allocation of map screens for events.
                //This sub program works through trial and error.
                //If the event ratio is too high (eg 5 events 150 map screens) then the program
                //will choke on the repetitive process of trying to get all events on screens
                //that are not too close together. The whole thing will be reset.
                ScreenAllocation screen;
                // A new ScreenAllocation is built until one finishes without asking for a reset.
                // Before each retry, every screen is wiped with completeReset because the
                // abandoned attempt leaves events allocated on them.
                do
                {
                    screen = new ScreenAllocation(totalGameLevels, eventsPerLevel, mapWidth, mapArea, screenArray);
                    if (screen.resetNecessary())
                    {
                        resetCount++;
                        Console.WriteLine("Event replacement: " + resetCount);
                        Console.WriteLine("---------------------");
                        Console.WriteLine("There is a high event to screen ratio.");
                        Console.WriteLine("Please wait while new event locations are randomly selected.");
                        Console.WriteLine("");
                        for (int x = 0; x < screenArray.Count; x++)
                        {
                            ((MapScreen)screenArray[x]).completeReset();
                        }
                    }
                } while (screen.resetNecessary());

                //One screen in the first level needs a key otherwise there is no way to
                //complete the game.
                //Single out the first key event that pops up. Allocate the
                //key to that event and make it easily reachable in pathfinding.
                for (int x = 0; x < mapArea; x++)
                {
                    // This scans in index order and marks only the first level-1 key screen (event
                    // eventsPerLevel - 1) as reachable, so route finding below skips that screen.
                    MapScreen currentScreen = (MapScreen)screenArray[x];
                    if (currentScreen.getLevel() == 1 && currentScreen.getEvent() == eventsPerLevel - 1)        
                    {
                        currentScreen.setEventReachable();
                        break;
                    }
                }
                
                //Pathfinding.
                //Check that each screen with allocated events has a route back to the start.
                for (int level = 1; level <= totalGameLevels; level++)
                {
                    // Events are visited level by level and in event order, and for each pair the
                    // map is scanned for the screen holding it. Screens already flagged reachable
                    // are skipped.
                    for (int keySet = 1; keySet <= eventsPerLevel; keySet++)
                    {
                        for (int squareFind = 0; squareFind < mapArea; squareFind++)
                        {
                            MapScreen currentScreen = (MapScreen)screenArray[squareFind];
                            if (currentScreen.getLevel() == level && currentScreen.getEvent() == keySet && !currentScreen.getEventReachable())
                            {
                                // The route check starts from this screen index, and only
                                // getRouteAvailable is read back.
                                RouteFinder keyRoute = new RouteFinder(squareFind, screenArray, mapWidth, mapHeight, mapArea, eventsPerLevel);
                                //If a destination event has been unreachable from its location,
                                //restart the whole event map screen process.
                                if (!keyRoute.getRouteAvailable())
                                {
                                    // Screens are wiped here, before the breaks, because the fresh
                                    // ScreenAllocation treats any screen still marked allocated as
                                    // taken.
                                    forceRePathFinding = true;
                                    resetPathFindingCount++;
                                    Console.WriteLine("   Path finding failure: " + resetPathFindingCount);
                                    Console.WriteLine("   ------------------------");
                                    Console.WriteLine("   There is a high event to screen ratio.");
                                    Console.WriteLine("   Please wait while new event locations are randomly selected.");
                                    Console.WriteLine("");
                                    for (int x = 0; x < screenArray.Count; x++)
                                    {
                                        ((MapScreen)screenArray[x]).completeReset();
                                    }
                                }
                            }
                            // This check and the two after it carry the failure out of the screen,
                            // event and level loops so the outer do-while can retry.
                            if (forceRePathFinding)
                            {
                                break;
                            }
                        }
                        if (forceRePathFinding)
                        {
                            break;
                        }
                    
                    }
                    if (forceRePathFinding)
                    {
                        break;
                    }
                }
            } while (forceRePathFinding);
            
            //Fields
            Console.WriteLine("Event allocation & path finding complete");
            Console.WriteLine("----------------------------------------");
            Console.WriteLine("Each map screen will now be furnished. This may take some time.");
            Console.WriteLine("");
            //Furnish screens where events have been allocated.

            for (int x = 0; x < screenArray.Count; x++)
            {
                MapScreen currentScreen = (MapScreen)screenArray[x];
                // Only screens with a non-zero level are furnished. The FieldPopulator object is
                // not kept; only its construction is used. Level-0 screens stay without squares,
                // and the writer below never reads their squares.
                if (currentScreen.getLevel() > 0)
                {
                    new FieldPopulator(currentScreen, screenArray, fieldWidth, fieldHeight, fieldArea, totalGameObstacles, mapWidth, cluster, keyPosition, mapArea);
                    Console.WriteLine("   > Generating map screen: " + currentScreen.getName() + " / " + mapArea);
                }
            }
            Console.WriteLine("");
            Console.WriteLine("Field population complete");
            Console.WriteLine("-------------------------");
            Console.WriteLine("The final step is to write the data to an XML file.");

            //Data is complete, so create the XML file.
            try
            {              
                // Written to the working directory. Only an ArgumentException from the writing is
                // caught.
                XmlTextWriter terrainWrite =  new XmlTextWriter("Random_Terrain.xml", System.Text.Encoding.UTF8);
                
                terrainWrite.Formatting = Formatting.Indented;
                terrainWrite.WriteStartDocument();
                // Map is never closed explicitly; WriteEndDocument closes it along with any other
                // open element.
                terrainWrite.WriteStartElement("Map");

                
                //Terrain data
                terrainWrite.WriteStartElement("Data");

                // The Data block holds the generation parameters as text elements and ends at the
                // WriteEndElement after Obstacles. EventsPerLevel is written with key and lock
                // included.
                terrainWrite.WriteStartElement("MapWidth");
                terrainWrite.WriteString(mapWidth.ToString());
                terrainWrite.WriteEndElement();

                terrainWrite.WriteStartElement("MapHeight");
                terrainWrite.WriteString(mapHeight.ToString());
                terrainWrite.WriteEndElement();

                terrainWrite.WriteStartElement("MapArea");
                terrainWrite.WriteString(mapArea.ToString());
                terrainWrite.WriteEndElement();

                terrainWrite.WriteStartElement("FieldWidth");
                terrainWrite.WriteString(fieldWidth.ToString());
                terrainWrite.WriteEndElement();

                terrainWrite.WriteStartElement("FieldHeight");
                terrainWrite.WriteString(fieldHeight.ToString());
                terrainWrite.WriteEndElement();

                terrainWrite.WriteStartElement("FieldArea");
                terrainWrite.WriteString(fieldArea.ToString());
                terrainWrite.WriteEndElement();

                terrainWrite.WriteStartElement("Levels");
                terrainWrite.WriteString(totalGameLevels.ToString());
                terrainWrite.WriteEndElement();

                terrainWrite.WriteStartElement("EventsPerLevel");
                terrainWrite.WriteString(eventsPerLevel.ToString());
                terrainWrite.WriteEndElement();

                terrainWrite.WriteStartElement("Obstacles");
                terrainWrite.WriteString(totalGameObstacles.ToString());
                terrainWrite.WriteEndElement();

                terrainWrite.WriteEndElement();
                //Finished terrain data            
                
                //Map screens furnished.
                terrainWrite.WriteStartElement("Rows");
                // Map rows and columns get 1-based ID attributes, and xmlGameRowsID always equals
                // MY_ROW + 1.
                for (int MY_ROW = 0; MY_ROW < mapHeight; MY_ROW++) // loop for rows
                {
                    int myXMLRow = MY_ROW + 1;
                    terrainWrite.WriteStartElement("Row");
                    terrainWrite.WriteAttributeString("ID", (xmlGameRowsID).ToString());
                    
                    for (int MY_COLUMN = 0; MY_COLUMN < mapWidth; MY_COLUMN++) // loop for columns
                    {
                        int myXMLColumn = MY_COLUMN + 1;

                        //Identify the MapScreen where the data is being pulled from.
                        int NumberScreen = (myXMLRow - 1) * mapWidth;
                        // For mapWidth 4, myXMLRow 3 and myXMLColumn 2, the screen index is (3 -
                        // 1) * 4 + 1 = 9.
                        NumberScreen += myXMLColumn - 1;
                        MapScreen currentScreen = ((MapScreen)screenArray[NumberScreen]);
                        
                        terrainWrite.WriteStartElement("Field");
                        terrainWrite.WriteAttributeString("ID", (myXMLColumn).ToString());

                        // A screen with level 0 becomes an empty Field element.
                        if (currentScreen.getLevel() > 0)
                        {
                            terrainWrite.WriteStartElement("Level");
                            string xmlData = currentScreen.getLevel().ToString();
                            terrainWrite.WriteString(xmlData);
                            terrainWrite.WriteEndElement();

                            terrainWrite.WriteStartElement("Event");
                            // With eventsPerLevel 5, event 4 is the only value strictly between 3
                            // and 5 and becomes Key, 5 becomes Lock, 1 to 3 become Source1 to
                            // Source3, and 0 gives an empty string.
                            if (currentScreen.getEvent() < eventsPerLevel && currentScreen.getEvent() > eventsPerLevel - 2)
                            {
                                xmlData = "Key";
                            }
                            else if (currentScreen.getEvent() == eventsPerLevel)
                            {
                                xmlData = "Lock";
                            }
                            else if (currentScreen.getEvent() <= eventsPerLevel - 2 && currentScreen.getEvent() > 0)
                            {
                                xmlData = "Source" + currentScreen.getEvent();
                            }
                            else
                            {
                                xmlData = "";
                            }
                            terrainWrite.WriteString(xmlData);
                            terrainWrite.WriteEndElement();


                            terrainWrite.WriteStartElement("Squares");
                            terrainWrite.WriteStartElement("Rows");

                            // idCount numbers square rows and idCount2 numbers squares within a
                            // row. Both start at 1 and restart for each screen.
                            int idCount = 1;
                            
                            for (int FIELD_ROW = 0; FIELD_ROW < fieldHeight; FIELD_ROW++) // loop for rows
                            {
                                int myXMLFieldRow = FIELD_ROW + 1;
                                terrainWrite.WriteStartElement("Row");
                                terrainWrite.WriteAttributeString("ID", (idCount).ToString());
                                int idCount2 = 1;
                                
                                for (int FIELD_COLUMN = 0; FIELD_COLUMN < fieldWidth; FIELD_COLUMN++) // loop for columns
                                {
                                    int myXMLFieldColumn = FIELD_COLUMN + 1;
                                    
                                    // Same row-major indexing over the field: fieldWidth 9, row 3
                                    // and column 5 give (3 - 1) * 9 + 4 = 22.
                                    int squareIndex = (myXMLFieldRow - 1) * fieldWidth;
                                    squareIndex += myXMLFieldColumn - 1;

                                    terrainWrite.WriteStartElement("Square");
                                    terrainWrite.WriteAttributeString("ID", (idCount2).ToString());
                                    
                                    // Values 0 and 2 both write Empty, 1 writes a marker chosen
                                    // below, and anything above 2 writes an obstacle number.
                                    if (currentScreen.getSquare(squareIndex) == 0)
                                    {
                                        xmlData = "Empty";
                                    }
                                    else if (currentScreen.getSquare(squareIndex) == 2)
                                    {
                                        xmlData = "Empty";
                                    }
                                    else if (currentScreen.getSquare(squareIndex) == 1)
                                    {
                                        // At keyPosition, a value of 1 writes the screen's event
                                        // kind followed by its level number, using the same event
                                        // ranges as the Event element.
                                        if (squareIndex == keyPosition)
                                        {
                                            if (currentScreen.getEvent() == eventsPerLevel)
                                            {
                                                xmlData = "Lock" + currentScreen.getLevel();
                                            }
                                            else if (currentScreen.getEvent() < eventsPerLevel && currentScreen.getEvent() > eventsPerLevel - 2)
                                            {
                                                xmlData = "Key" + currentScreen.getLevel();
                                            }
                                            else if (currentScreen.getEvent() <= eventsPerLevel - 2 && currentScreen.getEvent() > 0)
                                            {
                                                xmlData = "Source" + currentScreen.getLevel();
                                            }
                                        }
                                        else if (MapOrganiser.fringeDown(squareIndex, fieldWidth, fieldArea))
                                        {
                                            xmlData = "Exit" + currentScreen.getExitUp();
                                        }
                                        else if (MapOrganiser.fringeLeft(squareIndex, fieldWidth, fieldArea))
                                        {
                                            xmlData = "Exit" + currentScreen.getExitRight();
                                        }
                                        else if (MapOrganiser.fringeUp(squareIndex, fieldWidth, fieldArea))
                                        {
                                            xmlData = "Exit" + currentScreen.getExitDown();
                                        }
                                        else if (MapOrganiser.fringeRight(squareIndex, fieldWidth, fieldArea))
                                        {
                                            xmlData = "Exit" + currentScreen.getExitLeft();
                                        }
                                    }
                                    else
                                    {
                                        // Obstacle numbers start at 1: value 3 writes Obstacle1
                                        // and value 4 writes Obstacle2.
                                        xmlData = "Obstacle" + (currentScreen.getSquare(squareIndex) - 2);
                                    }
                                    terrainWrite.WriteString(xmlData);
                                    terrainWrite.WriteEndElement();
                                    idCount2++;

                                }
                                terrainWrite.WriteEndElement();
                                idCount++;
                            }
                            terrainWrite.WriteEndElement(); //Rows.
                            terrainWrite.WriteEndElement(); //Squares.
                        }
                        terrainWrite.WriteEndElement(); //Field
                    }
                    terrainWrite.WriteEndElement();//row
                    xmlGameRowsID++;
                }
                terrainWrite.WriteEndElement();//Rows

                // WriteEndDocument closes Map, then Flush and Close write out the buffered output
                // and release the file.
                terrainWrite.WriteEndDocument();
                terrainWrite.Flush();
                terrainWrite.Close();
            }
            catch (ArgumentException)
            {
                Console.WriteLine("-------------> XML write error");
            }

            Console.WriteLine("");
            Console.Write("XML write OK. Press any key to start the game.");
            Console.WriteLine("");

            // Waits for a key, then starts RandomTerrain.html by name. If Process.Start throws,
            // the message is printed and Main returns.
            Console.ReadKey();
            try
            {
                Process.Start("RandomTerrain.html");
            }
            catch (Exception)
            {
                Console.WriteLine("-------------> Could not find HTML file. Press a key to exit app.");
            }
        }
    }
}
