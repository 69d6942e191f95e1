using UnityEngine;

public class Regions
{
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
