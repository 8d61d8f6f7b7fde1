/*
 * Runs a scene in a new temporary folder unless given one, capturing console output that Shown
 * returns and clears, so each assertion sees only newer text.
 */
using System;
using System.IO;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MelsaVex.VRSystem.Tests
{
    public class TestScene : Example.Scene
    {
        StringWriter screen = new StringWriter();

        public TestScene(string folder = null) : base(folder ?? Directory.CreateTempSubdirectory().FullName)
        {
            Console.SetOut(screen);
        }

        public string Shown()
        {
            string shown = screen.ToString();
            screen.GetStringBuilder().Clear();
            return shown;
        }
    }
}
