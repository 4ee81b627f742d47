/*
 * Marked Serializable so Unity can store these pool settings inside other serialized objects.
 */
using UnityEngine;

namespace LuaFramework {
    [System.Serializable]
    public class PoolInfo {
        public string poolName;
        public GameObject prefab;
        public int poolSize;
        public bool fixedSize;
    }
}
