/*
 * Starts the loader and runs one frame before the factions and services exist, then runs frames
 * until no coroutine is left and prints each faction's costs.
 */
#:project ../src/SpookySort.csproj
using Landfall.TABS;
using Landfall.TABS.Workshop;
using UnityEngine;

new SpookySort.Loader();
MonoBehaviour.RunFrame();
// An argument "A:3,1" gives faction A with unit costs 3 and 1.
Faction[] factions = args.Select(arg => arg.Split(':')).Select(parts => new Faction(parts[0], parts[1].Split(',').Select(cost => new UnitBlueprint(uint.Parse(cost))).ToArray())).ToArray();
new ServiceLocator();
new SaveLoader();
new CustomContentLoaderModIO();
while (MonoBehaviour.RunFrame())
{
}
foreach (Faction faction in factions)
{
    Console.WriteLine(faction.Entity.Name + ": " + string.Join(" ", faction.Units.Select(unit => unit.GetUnitCost(true))));
}
