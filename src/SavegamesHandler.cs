using System.Collections.Generic;
using UnityEngine;
using System;

namespace MelsaVex.VRSystem
{
    public class SavegamesHandler
    {
        public class Parameters
        {
            public int playerMoney = 0;
            public int killedPeople = 0;
        }

        public static SavegamesHandler Singleton = null;

        string configFileName;

        public Parameters parameters = new Parameters();

        public SavegamesHandler()
        {
            Singleton = this;

            configFileName = "_Savegames.dat";
            ReadConfig();
        }

        public void ReadConfig()
        {
            Dictionary<string, int> readedLines = new Dictionary<string, int>();
            if (System.IO.File.Exists(GetConfigFilePath()))
                foreach (string currentLine in System.IO.File.ReadAllLines(GetConfigFilePath()))
                {
                    string[] result1 = currentLine.Split(new string[] { " = " }, StringSplitOptions.None);
                    if (result1.Length == 2)
                        readedLines[result1[0]] = int.Parse(result1[1]);
                }
            readedLines.TryGetValue("playerMoney", out parameters.playerMoney);
            readedLines.TryGetValue("killedPeople", out parameters.killedPeople);
        }

        public void SaveConfig()
        {
            try
            {
                System.IO.File.WriteAllText(GetConfigFilePath(), "playerMoney = " + parameters.playerMoney + "\nkilledPeople = " + parameters.killedPeople + "\n");
            }
            catch (Exception e)
            {
                Debug.Log("Warning: saving the savegame is impossible, " + e);
            }
        }

        public static void LoadIfNotExists()
        {
            if (Singleton == null)
            {
                Debug.Log("Loading... Savegames");
                Singleton = new SavegamesHandler();
            }
        }

        string GetConfigFilePath()
        {
            return Application.persistentDataPath + "/" + configFileName;
        }
    }
}
