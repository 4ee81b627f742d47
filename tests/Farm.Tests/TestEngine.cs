using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Farm.Tests
{
    /// <summary>Sets up the engine stand-in for a test: a clean loop, the repository's Assets/ and a fresh data folder.</summary>
    static class TestEngine
    {
        public static readonly string RepoRoot = FindRoot();
        static readonly string hostMap = Environment.GetEnvironmentVariable("FARM_HOST_MAP");

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Farm.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }

        /// <summary>Resets the loop, paths and host map (FARM_HOST_MAP); returns the new persistent data folder.</summary>
        public static string Fresh(RuntimePlatform platform = RuntimePlatform.LinuxPlayer)
        {
            EngineLoop.Reset();
            Application.platform = platform;
            Application.quitRequested = false;
            Environment.SetEnvironmentVariable("FARM_HOST_MAP", hostMap);
            Application.dataPath = Path.Combine(RepoRoot, "Assets");
            string data = Path.Combine(Path.GetTempPath(), "farmtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            Application.persistentDataPath = data;
            return data;
        }

        /// <summary>Steps frames until the condition holds; false when max frames pass first. A frame
        /// takes at least a millisecond, so real sockets and HTTP get time to answer.</summary>
        public static bool StepUntil(Func<bool> condition, int maxFrames = 3000)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                EngineLoop.Step();
                System.Threading.Thread.Sleep(1);
            }
            return condition();
        }
    }
}
