using UnityEngine;

public class Regions
{
    /// <summary>Indices into GameState.regions, numbered as the constructor below numbers them.</summary>
    public enum ID { NORD, BYV, SEVER, EAST, YUG, LENGTH }
    /// <summary>Indices into Region.data: 0 the holding party, 1 crime, 2 aggression against minorities, 8 separatism.</summary>
    public enum Data { Party = 0, Unrest = 1, AntiNazMen = 2, Nazi = 8 }
    /// <summary>Indices into Region.class_data: the three classes' share slots 0..2.</summary>
    public enum ClassData { Work, Military, Corruption }
    public const int SupportSize = 3;
    public RegionModel East;
    public RegionModel West;
    public RegionModel North;
    public RegionModel South;
    public RegionModel Capital;
    GameState gameState;

    public Regions(GameState gameState)
    {
        this.gameState = gameState;

        // Each region is built with a fixed index from 0 to 4; West gets 0 and Capital 1, so the
        // order here is not alphabetical or by field.
        West = new RegionModel(0, gameState);
        Capital = new RegionModel(1, gameState);
        North = new RegionModel(2, gameState);
        East = new RegionModel(3, gameState);
        South = new RegionModel(4, gameState);
    }
}
