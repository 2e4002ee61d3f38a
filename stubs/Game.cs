// A plain stand-in for the Unity engine, BepInEx and the game, written from what src/Loader.cs calls.
using System.Collections;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Object> All = new();
        public Object() => All.Add(this);
        public static T FindObjectOfType<T>() => All.OfType<T>().FirstOrDefault();
    }
    public class MonoBehaviour : Object
    {
        private static readonly List<IEnumerator> coroutines = new();
        public MonoBehaviour() => GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
        public void StartCoroutine(string methodName) => coroutines.Add((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null));
        public static bool RunFrame()
        {
            foreach (IEnumerator coroutine in coroutines.ToArray())
            {
                bool waiting = coroutine.Current is WaitUntil wait && !wait.Predicate();
                if (!waiting && !coroutine.MoveNext())
                {
                    coroutines.Remove(coroutine);
                }
            }
            return coroutines.Count > 0;
        }
    }
    public record WaitUntil(Func<bool> Predicate);
    /// <summary>
    /// RunFrame never waits on this record, so a coroutine that yields it resumes on the next
    /// frame, unlike Unity, which waits the given seconds.
    /// </summary>
    public record WaitForSeconds(float Seconds);
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() => Object.All.OfType<T>().ToArray();
    }
}

namespace BepInEx
{
    public class BaseUnityPlugin : MonoBehaviour;
}

namespace BepInEx.Configuration
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }
}

namespace Landfall.TABS
{
    public class ServiceLocator : Object
    {
        public static T GetService<T>() => FindObjectOfType<T>();
    }
    public interface ISaveLoaderService;
    public class SaveLoader : Object, ISaveLoaderService;
    public class Faction(string name, UnitBlueprint[] units) : Object
    {
        public AI.Entity Entity = new(name);
        public UnitBlueprint[] Units = units;
        public void ValidateFactionUnitPropsAndWeapons() => Debug.Log("Validated " + Entity.Name);
    }
    public class UnitBlueprint(uint cost)
    {
        public uint GetUnitCost(bool includeExtras) => cost;
    }
}

namespace Landfall.TABS.AI
{
    public record Entity(string Name);
}

namespace Landfall.TABS.Workshop
{
    public enum WorkshopContentType
    {
        Unit
    }
    public class CustomContentLoaderModIO : Object
    {
        public void QuickRefresh(WorkshopContentType contentType) => Debug.Log($"Refreshed {contentType} content");
    }
}
