// Stand-in for Unity's SceneManager (not Unity itself): scenes by build index and name, each built by a builder the host registers.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public class AsyncOperation { }

    public static class SceneManager
    {
        public static readonly string[] Names = { "Splace", "Login", "Home", "12LuckyCards", "16LuckyCards", "DoubleChance", "Roulate_00",
            "Roulate_0", "SpinToWin", "Roulate_Mini", "FunTarget", "UndeBahar", "European_Roullate", "Sorat" };
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static Scene active = new Scene { name = "", buildIndex = -1 };
        static int pending = -1;

        /// <summary>The host registers how a scene's objects are built.</summary>
        public static void Register(int buildIndex, Action builder) { builders[buildIndex] = builder; }

        public static Scene GetActiveScene() { return active; }
        public static void LoadScene(int sceneBuildIndex) { pending = sceneBuildIndex; }
        public static void LoadScene(string sceneName) { LoadScene(Array.IndexOf(Names, sceneName)); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { LoadScene(sceneName); return new AsyncOperation(); }

        /// <summary>Runs a requested load at the end of the frame, as Unity does.</summary>
        internal static void LoadPending()
        {
            if (pending < 0) return;
            int index = pending;
            pending = -1;
            if (!builders.TryGetValue(index, out Action build))
            {
                Debug.Log("Scene " + index + " couldn't be loaded because it has not been added to the build settings");
                return;
            }
            Engine.UnloadScene();
            active = new Scene { name = Names[index], buildIndex = index };
            build();
        }

        internal static void Reset() { active = new Scene { name = "", buildIndex = -1 }; pending = -1; }
    }
}
