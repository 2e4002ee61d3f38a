/*
 * Sorts the units of the faction named FACTION_HALLOWEEN by ascending cost once the game's
 * services exist, then applies Harmony patches, revalidates every faction and refreshes workshop
 * units. Startup runs as a coroutine so it can wait without blocking Awake.
 */
using BepInEx;
using BepInEx.Configuration;
using System;
using UnityEngine;
using Landfall.TABS;
using System.Collections;
using HarmonyLib;
using System.Collections.Generic;
using Landfall.TABS.AI;

namespace SpookySort
{
    [BepInPlugin("CaltaRia.SpookySort", "SpookySort", "1.0.0")]
    class Loader : BaseUnityPlugin
    {
        private void Awake() => StartCoroutine("Call");
        private IEnumerator Call()
        {
            // The waits run in order, so GetService is only queried after a ServiceLocator object
            // exists.
            yield return new WaitUntil(() => FindObjectOfType<ServiceLocator>() != null);
            yield return new WaitUntil(() => ServiceLocator.GetService<ISaveLoaderService>() != null);
            yield return new WaitForSeconds(0.01f);
            Debug.Log("Loading SpookySort!");
            new Harmony("SpookySort").PatchAll();
            Faction[] factions = Resources.FindObjectsOfTypeAll<Faction>();
            foreach(Faction faction in factions)
            {
                // Array.Sort is not stable, so units of equal cost may swap places.
                if (faction.Entity.Name == "FACTION_HALLOWEEN") Array.Sort(faction.Units, new UnitCostComparer());
                // Runs for every faction, not only the sorted one.
                faction.ValidateFactionUnitPropsAndWeapons();
            }

            ServiceLocator.GetService<Landfall.TABS.Workshop.CustomContentLoaderModIO>().QuickRefresh(Landfall.TABS.Workshop.WorkshopContentType.Unit);
            Debug.Log("Successfully sorted Spooky faction!");
        }
        public class UnitCostComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                uint xvalue = ((UnitBlueprint)x).GetUnitCost(true);
                uint yvalue = ((UnitBlueprint)y).GetUnitCost(true);
                // Compares explicitly because subtracting uints would wrap, e.g. 100 - 300 becomes
                // a huge positive value.
                if(xvalue < yvalue)
                {
                    return -1;
                }
                else if(xvalue > yvalue)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }
    }

}
