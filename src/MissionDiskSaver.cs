/*
 * Keeps one integer per mission, 1 for still to do and 0 for done, in a text file under
 * Application.persistentDataPath, with lines such as Mission_3 = 0. The constructor makes the new
 * instance the static Singleton and loads the file at once, and LoadIfNotExists builds it on first
 * use. GetConfigFilePath creates an empty file when the file can't be opened. ReadConfig parses
 * the file into a dictionary and expands it into a list of SystemDefines.MAX_MISSIONS entries,
 * where a missing key defaults to 1, then rewrites the file. Missions change the list and call
 * SaveConfig themselves.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace MelsaVex.VRSystem
{
    public class MissionDiskSaver
    {

        public static MissionDiskSaver Singleton = null;

        //***************_Parameters*********************
        Dictionary<string, int> readedLines = new Dictionary<string, int>();
        string configFileName;

        public List<int> listOfMissionsToBeDone = new List<int>();

        //****************_Start**********************

        public MissionDiskSaver()
        {
            Singleton = this;

            configFileName = "_Missions.dat";
            ReadConfig();



        }
        /// <summary>
        /// Marks every mission as to do again and writes the file.
        /// </summary>
        public void RestartMissions()
        {
            for (int a = 0; a < listOfMissionsToBeDone.Count; a++)
            {
                listOfMissionsToBeDone[a] = 1;
            }
            SaveConfig();
        }

        public void ReadConfig()
        {
            System.IO.StreamReader sr = new System.IO.StreamReader(GetConfigFilePath());

            string currentLine = sr.ReadLine();

            string[] stringSeparatorsLeft = new string[] { " = " };

            // Read lines from the file until the end of 
            // the file is reached.

            if (currentLine != null)
                while (currentLine != null)
                {
                    // The split uses " = " with spaces: Mission_2 = 0 gives two parts, but
                    // Mission_2=0 gives one part and is skipped, so that mission keeps the default
                    // 1.
                    string[] result1 = currentLine.Split(stringSeparatorsLeft, StringSplitOptions.None);

                    if (result1.Length == 2)
                    {
                        // Dictionary.Add throws on a key seen twice and int.Parse throws on a
                        // non-integer value; neither exception is caught here.
                        readedLines.Add(result1[0], int.Parse(result1[1]));
                    }


                    currentLine = sr.ReadLine();
                }

            sr.Close();

            // List position a maps to the key Mission_(a+1); keys beyond MAX_MISSIONS or with
            // other names are ignored and are dropped when the file is rewritten below.
            for (int a = 0; a < SystemDefines.MAX_MISSIONS; a++)
            {
                int valueOfDictionary = 1;
                if (!readedLines.TryGetValue("Mission_" + (a+1).ToString(), out valueOfDictionary))
                {
                    valueOfDictionary = 1;
                }
               
              
                listOfMissionsToBeDone.Add(valueOfDictionary);
            }

            // Rewrites the file in its standard form, so an empty or newly created file ends up
            // with one line per mission, each set to 1.
            SaveConfig();
        }


        public void SaveConfig()
        {

            // Write failures are logged rather than thrown, so the in-memory list keeps its
            // changes even when the file doesn't.
            try
            {
                System.IO.StreamWriter sr2 = new System.IO.StreamWriter(GetConfigFilePath());
                for (int a = 0; a < listOfMissionsToBeDone.Count; a++)
                {
                    
                    sr2.WriteLine("Mission_"+ (a + 1).ToString() + " = " + listOfMissionsToBeDone[a].ToString());
                }
               
                
                sr2.Close();

            }
            catch (Exception e)
            {
                Debug.Log("Warning: reading mission saver is impossible, "+e);
            }




        }

       


        //*************************_Support getters and setters


        public static void LoadIfNotExists()
        {
            if (Singleton == null)
            {
                Debug.Log("Loading... Mission Saver");
                Singleton = new MissionDiskSaver();
            }
        }

        string GetConfigFilePath()
        {
            string fileWithPath;
            fileWithPath = Application.persistentDataPath + "/" + configFileName;
            // Every path lookup makes sure the file exists, which lets ReadConfig open it on the
            // first run.
            CreateFileIfNotExists(fileWithPath);
            return fileWithPath;

        }
        void CreateFileIfNotExists(string filePath)
        {
            try
            {
                // Any failure to open, not only a missing file, leads to the file being recreated
                // empty.
                System.IO.StreamReader sr = new System.IO.StreamReader(filePath);
                sr.Read();
                sr.Close();
            }
            catch (Exception e)
            {
                System.IO.StreamWriter sr2 = new System.IO.StreamWriter(filePath);
                sr2.Close();
            }
        }
        string ReadParameter(System.IO.StreamReader reader, string def)
        {
            try
            {
                string s = reader.ReadLine();

                return s;
            }
            catch (Exception e)
            {
                return def;
            }
        }
        int ReadParameter(System.IO.StreamReader reader, int def)
        {
            try
            {
                int valueReaded = 0;
                int.TryParse(reader.ReadLine(), out valueReaded);

                return valueReaded;
            }
            catch (Exception e)
            {
                return def;
            }
        }
    }
}
