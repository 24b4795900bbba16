/*
 * Each T asset registers itself as Instance when enabled; the most recently enabled wins.
 */
using UnityEngine;

namespace Rentetor.Tools
{
    public class SingletonScriptableObject<T> : ScriptableObject
        where T : ScriptableObject
    {
        public static T Instance { get; private set; }

        protected virtual void OnEnable()
        {
            Instance = this as T;
        }
    }
}
